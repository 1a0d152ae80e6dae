/*
 * Wraps a native chirp listener so managed code can hand it received data. Each call forwards the
 * buffer, its length, the channel and a metrics object, then rethrows any error the native side
 * left pending.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIChirpListener : Welratra.SCLib.Interop.SCIObj {
  private HandleRef swigCPtr;

  internal SCIChirpListener(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIChirpListener)) {
  }

  /// <summary>
  /// The base gets the pointer converted to its own type, while swigCPtr keeps the unconverted one
  /// for this class's native calls. dtorDelegate is handed to the base for destroying the native
  /// object.
  /// </summary>
  internal SCIChirpListener(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIChirpListener_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIChirpListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIChirpListener() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool onReceivedData(Welratra.SCLib.Interop.DirectByteBuffer data, int byteLength, int channel, Welratra.SCLib.Interop.SCChirpMetrics metrics) {
    // A null data or metrics argument reaches the native call as a zero pointer through getCPtr.
    bool ret = sclibPINVOKE.SCIChirpListener_onReceivedData(swigCPtr, Welratra.SCLib.Interop.DirectByteBuffer.getCPtr(data), byteLength, channel, Welratra.SCLib.Interop.SCChirpMetrics.getCPtr(metrics));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
