/*
 * Wraps a native test interface for the controller. It manages household identifiers, reads and
 * sets the support phase, reports connectivity, version and household state, starts exit and crash
 * timers, resets or flushes state, and reads enabled features and their variables. Methods that
 * take strings check for a pending native error afterwards and rethrow it, while the rest forward
 * without that check. String lists come back as SCIStringArray wrappers created with cMemoryOwn
 * true, or null.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIControllerTest : Welratra.SCLib.Interop.SCIObj {
  private HandleRef swigCPtr;

  internal SCIControllerTest(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIControllerTest)) {
  }

  internal SCIControllerTest(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIControllerTest_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // swigCPtr keeps the raw pointer for this class's calls, while the base receives the converted
    // one.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIControllerTest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIControllerTest() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void addHHID(string hhid) {
    sclibPINVOKE.SCIControllerTest_addHHID(swigCPtr, hhid);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getCurrentHHID() {
    return sclibPINVOKE.SCIControllerTest_getCurrentHHID(swigCPtr);
  }

  public virtual SCIStringArray getHHIDList() {
    IntPtr cPtr = sclibPINVOKE.SCIControllerTest_getHHIDList(swigCPtr);
    // Zero becomes null; any other pointer is wrapped with cMemoryOwn true, the same as in
    // getEnabledFeatures below.
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual string forgetCurrentHHID() {
    return sclibPINVOKE.SCIControllerTest_forgetCurrentHHID(swigCPtr);
  }

  public virtual void factoryReset() {
    sclibPINVOKE.SCIControllerTest_factoryReset(swigCPtr);
  }

  public virtual void flushHousehold() {
    sclibPINVOKE.SCIControllerTest_flushHousehold(swigCPtr);
  }

  public virtual string getHouseholdState() {
    return sclibPINVOKE.SCIControllerTest_getHouseholdState(swigCPtr);
  }

  public virtual bool setSupportPhase(string sPhase) {
    // The returned flag is read before the error check and only reaches the caller when no native
    // error is pending.
    bool ret = sclibPINVOKE.SCIControllerTest_setSupportPhase(swigCPtr, sPhase);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getSupportPhase() {
    return sclibPINVOKE.SCIControllerTest_getSupportPhase(swigCPtr);
  }

  /// <summary>
  /// Unlike SCIController.getConnectivityState, the state comes back as a string, not as a
  /// ConnectivityState value.
  /// </summary>
  public virtual string getConnectivityState() {
    return sclibPINVOKE.SCIControllerTest_getConnectivityState(swigCPtr);
  }

  public virtual string getSoftwareVersion() {
    return sclibPINVOKE.SCIControllerTest_getSoftwareVersion(swigCPtr);
  }

  public virtual void startExitTimer() {
    sclibPINVOKE.SCIControllerTest_startExitTimer(swigCPtr);
  }

  public virtual void startCrashTimer() {
    sclibPINVOKE.SCIControllerTest_startCrashTimer(swigCPtr);
  }

  public virtual SCIStringArray getEnabledFeatures() {
    IntPtr cPtr = sclibPINVOKE.SCIControllerTest_getEnabledFeatures(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual string getFeatureVariableString(string feature, string variable) {
    string ret = sclibPINVOKE.SCIControllerTest_getFeatureVariableString(swigCPtr, feature, variable);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getFeatureVariableInt(string feature, string variable) {
    // Returns the native result as a string, with the same pending-error check as
    // getFeatureVariableString.
    string ret = sclibPINVOKE.SCIControllerTest_getFeatureVariableInt(swigCPtr, feature, variable);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
