using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

/// <summary>
/// Wraps the native household: the players of one system and the managers that serve it. Its events (sclib.SCIHOUSEHOLD_ON*_EVENT) reach the sinks subscribed here.
/// </summary>
public partial class SCIHousehold : SCIObj {
  private HandleRef swigCPtr;

  internal SCIHousehold(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIHousehold)) {
  }

  internal SCIHousehold(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIHousehold_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIHousehold obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIHousehold() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIHousehold_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIHousehold_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual string getID() {
    return sclibPINVOKE.SCIHousehold_getID(swigCPtr);
  }

  /// <summary>
  /// Enumerates the household's devices (SCIDevice) that pass the filter.
  /// </summary>
  public virtual SCIEnumerator getDevices(SCIHousehold.DevFilterOpt filter) {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_getDevices(swigCPtr, (int)filter);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  /// <summary>
  /// Null when no device of the household has the ID.
  /// </summary>
  public virtual SCIDevice lookupDevice(string sDeviceID) {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_lookupDevice(swigCPtr, sDeviceID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SCIDevice(cPtr, true);
  }

  public virtual SCIAlarmManager getAlarmManager() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_getAlarmManager(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIAlarmManager(cPtr, true);
  }

  public virtual SCIDateTimeManager getDateTimeManager() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_getDateTimeManager(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIDateTimeManager(cPtr, true);
  }

  public virtual SCIIndexManager getIndexManager() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_getIndexManager(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIIndexManager(cPtr, true);
  }

  public virtual SCIShareManager getShareManager() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_getShareManager(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIShareManager(cPtr, true);
  }

  /// <summary>
  /// A new browse stack whose first page is the given SCUri.
  /// </summary>
  public virtual SCIBrowseStackManager createBrowseStackWithRoot(string sRootSCUri) {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createBrowseStackWithRoot(swigCPtr, sRootSCUri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SCIBrowseStackManager(cPtr, true);
  }

  public virtual SCIOpGetUsageDataShareOption createGetUsageDataShareOptionOp() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createGetUsageDataShareOptionOp(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOpGetUsageDataShareOption(cPtr, true);
  }

  public virtual SCIOp createSetUsageDataShareOptionOp(bool bShareUsageData) {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createSetUsageDataShareOptionOp(swigCPtr, bShareUsageData);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  /// <summary>
  /// The action that runs the surround balance part of the soundbar wizard for the device.
  /// </summary>
  public virtual SCIActionContext getSurroundBalanceSoundbarWizardAction(string sDeviceID) {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_getSurroundBalanceSoundbarWizardAction(swigCPtr, sDeviceID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }

  /// <summary>
  /// The values cross as int in declaration order, so they must match the native side's.
  /// </summary>
  public enum DevFilterOpt {
    DEV_ALL,
    DEV_IS_NOT_BRIDGE,
    DEVICEFILTER_MAINROOM
  }

}

}
