/*
 * Wraps a native callback that receives fused motion samples, such as those that
 * SCLibSonarCallback.startMotionData passes to native code. The constructor gives the base class
 * the pointer converted by the upcast call, and the base handles ownership and release. This class
 * keeps the unconverted pointer for its own native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCLibSonarMotionDataCallback : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Pairs the pointer with its native delete function. The base constructor receives cMemoryOwn,
  /// so ownership is handled there.
  /// </summary>
  internal SCLibSonarMotionDataCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibSonarMotionDataCallback)) {
  }

  /// <summary>
  /// The base gets the upcast pointer, while swigCPtr keeps the pointer as passed in. Calls
  /// specific to this type use swigCPtr.
  /// </summary>
  internal SCLibSonarMotionDataCallback(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCLibSonarMotionDataCallback_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCLibSonarMotionDataCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns this type's own pointer, not the upcast one held by the base.
  /// </summary>
  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCLibSonarMotionDataCallback() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Forwards all 13 values to the native callback in this order and returns its int result.
  /// </summary>
  public virtual int onMotionData(double roll, double pitch, double yaw, double xRot, double yRot, double zRot, double xGravity, double yGravity, double zGravity, double xAcc, double yAcc, double zAcc, double timestamp) {
    return sclibPINVOKE.SCLibSonarMotionDataCallback_onMotionData(swigCPtr, roll, pitch, yaw, xRot, yRot, zRot, xGravity, yGravity, zGravity, xAcc, yAcc, zAcc, timestamp);
  }

}
}
