/*
 * Wraps a native callback that is told when recording preparation has finished.
 * SCLibSonarCallback.prepareForRecording passes it to native code, and director calls build an
 * owning instance from a native pointer. Ownership and release live in the base class, which gets
 * the upcast pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCLibSonarPrepareForRecordingCallback : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Pairs the pointer with its native delete function, and the base constructor receives
  /// cMemoryOwn.
  /// </summary>
  internal SCLibSonarPrepareForRecordingCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibSonarPrepareForRecordingCallback)) {
  }

  /// <summary>
  /// The base gets the upcast pointer, while swigCPtr keeps the original for the calls specific to
  /// this type.
  /// </summary>
  internal SCLibSonarPrepareForRecordingCallback(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCLibSonarPrepareForRecordingCallback_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCLibSonarPrepareForRecordingCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns this type's pointer, not the upcast one held by the base.
  /// </summary>
  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCLibSonarPrepareForRecordingCallback() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Passes result through to the native callback and returns its int reply.
  /// </summary>
  public virtual int onPrepareForRecordingComplete(int result) {
    return sclibPINVOKE.SCLibSonarPrepareForRecordingCallback_onPrepareForRecordingComplete(swigCPtr, result);
  }

}
}
