/*
 * Wraps a native new-private-queue operation and hands back the queue it created as an
 * SCIPlayQueue, or null when there is none. The base SCIOp holds the upcast pointer, ownership and
 * destructor, while this class keeps the typed one.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIOpNewPrivateQueue : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpNewPrivateQueue(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpNewPrivateQueue)) {
  }

  internal SCIOpNewPrivateQueue(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpNewPrivateQueue_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOpNewPrivateQueue obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
    // the call throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpNewPrivateQueue() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCIPlayQueue getCreatedPrivateQueue() {
    IntPtr cPtr = sclibPINVOKE.SCIOpNewPrivateQueue_getCreatedPrivateQueue(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIPlayQueue(cPtr, true);
  }

}

}
