/*
 * Wraps a native callback that receives raw sensor readings: accelerometer, gyroscope and
 * magnetometer samples, each with three axes and a timestamp. The base class receives the upcast
 * pointer and handles ownership and release. This class keeps the original pointer and forwards
 * each reading through sclibPINVOKE.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCLibSonarRawMotionDataCallback : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Pairs the pointer with its native delete function, and the base constructor receives
  /// cMemoryOwn.
  /// </summary>
  internal SCLibSonarRawMotionDataCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibSonarRawMotionDataCallback)) {
  }

  /// <summary>
  /// The base gets the upcast pointer, while swigCPtr keeps the original for the sensor calls
  /// below.
  /// </summary>
  internal SCLibSonarRawMotionDataCallback(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCLibSonarRawMotionDataCallback_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCLibSonarRawMotionDataCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns this type's pointer, not the upcast one held by the base.
  /// </summary>
  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCLibSonarRawMotionDataCallback() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The three sensor methods forward x, y, z and timestamp in that order and return the native int
  /// result unchanged.
  /// </summary>
  public virtual int onAccelerometerData(double xAcc, double yAcc, double zAcc, double timestamp) {
    return sclibPINVOKE.SCLibSonarRawMotionDataCallback_onAccelerometerData(swigCPtr, xAcc, yAcc, zAcc, timestamp);
  }

  public virtual int onGyroscopeData(double xRot, double yRot, double zRot, double timestamp) {
    return sclibPINVOKE.SCLibSonarRawMotionDataCallback_onGyroscopeData(swigCPtr, xRot, yRot, zRot, timestamp);
  }

  public virtual int onMagnetometerData(double xMagneticField, double yMagneticField, double zMagneticField, double timestamp) {
    return sclibPINVOKE.SCLibSonarRawMotionDataCallback_onMagnetometerData(swigCPtr, xMagneticField, yMagneticField, zMagneticField, timestamp);
  }

}
}
