/*
 * Forwards calibration storage tasks to a native manager: listing stored calibrations, reading the
 * latest one, packaging, removing and pruning them, and fetching two wizard actions. Each method
 * that takes a storage path or name passes the string to native code and then rethrows any
 * exception the native side left pending. Native objects returned to the caller are wrapped with
 * ownership, and a zero pointer becomes null.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCISonarCalibrationManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCISonarCalibrationManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISonarCalibrationManager)) {
  }

  internal SCISonarCalibrationManager(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) 
      : base(sclibPINVOKE.SCISonarCalibrationManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // The base class was given the upcast pointer, so this field keeps the pointer that the
    // calibration entry points expect.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISonarCalibrationManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISonarCalibrationManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCIStringArray getCalibrations(string calibrationStoragePath) {
    IntPtr cPtr = sclibPINVOKE.SCISonarCalibrationManager_getCalibrations(swigCPtr, calibrationStoragePath);
    SCIStringArray ret = (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    // Any native error is rethrown only after the wrapper for a returned array, if there is one,
    // has been created.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getLastCalibration(string calibrationStoragePath) {
    // The native result arrives already marshalled as a managed string and is returned only if no
    // native exception is pending.
    string ret = sclibPINVOKE.SCISonarCalibrationManager_getLastCalibration(swigCPtr, calibrationStoragePath);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string createCalibrationPackage(string calibrationStoragePath, string calibrationName) {
    // Both the storage path and the calibration name go to native code unchanged; the string
    // result is returned as-is once the pending check passes.
    string ret = sclibPINVOKE.SCISonarCalibrationManager_createCalibrationPackage(swigCPtr, calibrationStoragePath, calibrationName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void removeAllCalibrations(string calibrationStoragePath) {
    sclibPINVOKE.SCISonarCalibrationManager_removeAllCalibrations(swigCPtr, calibrationStoragePath);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeCalibration(string calibrationStoragePath, string calibrationName) {
    sclibPINVOKE.SCISonarCalibrationManager_removeCalibration(swigCPtr, calibrationStoragePath, calibrationName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void pruneCalibrations(string calibrationStoragePath, int nCalibrationsToKeep) {
    // No range check is made here, so a count such as 0 or a negative number reaches the native
    // call unchanged.
    sclibPINVOKE.SCISonarCalibrationManager_pruneCalibrations(swigCPtr, calibrationStoragePath, nCalibrationsToKeep);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual SCIActionDescriptor getSonarBaselineMeasurementWizardAction() {
    IntPtr cPtr = sclibPINVOKE.SCISonarCalibrationManager_getSonarBaselineMeasurementWizardAction(swigCPtr);
    // The wizard action getters take no strings and make no pending-exception check; a zero
    // pointer yields null.
    return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
  }

  public virtual SCIActionDescriptor getSonarBaselineNoiseMeterWizardAction() {
    IntPtr cPtr = sclibPINVOKE.SCISonarCalibrationManager_getSonarBaselineNoiseMeterWizardAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
  }

}

}
