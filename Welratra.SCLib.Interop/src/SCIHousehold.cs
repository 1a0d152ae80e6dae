/*
 * Wraps the native household and gives access to its devices, managers, operations and wizards.
 * Each accessor passes this object's pointer to a native function and wraps what comes back. A
 * zero pointer becomes null; any other pointer becomes a new wrapper made with ownership, so every
 * call yields a fresh managed object that registers the returned pointer for freeing. Methods that
 * take a string check the pending-exception slot afterwards and throw whatever the native side
 * stored there; the others do not check.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

/// <summary>
/// Wraps the native household: the players of one system and the managers that serve it. Its events (sclib.SCIHOUSEHOLD_ON*_EVENT) reach the sinks subscribed here.
/// </summary>
public partial class SCIHousehold : SCIObj {
  /// <summary>
  /// Pointer at household level. SCIObj holds the upcast one together with the ownership flag.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Builds the destructor delegate explicitly for the native household destructor and passes it on
  /// through the other constructor.
  /// </summary>
  internal SCIHousehold(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIHousehold)) {
  }

  internal SCIHousehold(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIHousehold_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null household gives a zero handle, which other wrappers then pass to their native calls.
  /// </summary>
  internal static HandleRef getCPtr(SCIHousehold obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the household-level pointer, not the SCIObj-level one held by the base.
  /// </summary>
  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer only marks the object, through SCIObj's MarkObjectToBeFreed, since the override
  /// below adds nothing.
  /// </summary>
  ~SCIHousehold() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // The sink's native pointer is passed; a null sink becomes a zero pointer.
    sclibPINVOKE.SCIHousehold_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    // Passes the sink by its native pointer, as subscribe does.
    sclibPINVOKE.SCIHousehold_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual string getID() {
    return sclibPINVOKE.SCIHousehold_getID(swigCPtr);
  }

  /// <summary>
  /// Enumerates the household's devices (SCIDevice) that pass the filter.
  /// </summary>
  public virtual SCIEnumerator getDevices(SCIHousehold.DevFilterOpt filter) {
    // The filter crosses as its int value, 0 to 2 in DevFilterOpt's declaration order.
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_getDevices(swigCPtr, (int)filter);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  /// <summary>
  /// Null when no device of the household has the ID.
  /// </summary>
  public virtual SCIDevice lookupDevice(string sDeviceID) {
    // The pending check comes before the pointer is wrapped. When an exception is stored, the
    // method throws and no wrapper is made for cPtr.
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_lookupDevice(swigCPtr, sDeviceID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SCIDevice(cPtr, true);
  }

  public virtual SCIAlarmManager getAlarmManager() {
    // Two calls give two distinct managed wrappers, each made with ownership.
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_getAlarmManager(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIAlarmManager(cPtr, true);
  }

  public virtual SCIDateTimeManager getDateTimeManager() {
    // Same pattern as getAlarmManager: a zero pointer gives null, and any other pointer gives a
    // new owning wrapper.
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
    // A null return, here as from every accessor, means the native side gave a zero pointer, so
    // callers must test for it.
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createBrowseStackWithRoot(swigCPtr, sRootSCUri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SCIBrowseStackManager(cPtr, true);
  }

  public virtual SCIOpGetUsageDataShareOption createGetUsageDataShareOptionOp() {
    // Creates the operation object; nothing here starts it.
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createGetUsageDataShareOptionOp(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOpGetUsageDataShareOption(cPtr, true);
  }

  public virtual SCIOp createSetUsageDataShareOptionOp(bool bShareUsageData) {
    // Returns a plain SCIOp, unlike the typed op of its get counterpart, and passes the bool
    // straight through.
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createSetUsageDataShareOptionOp(swigCPtr, bShareUsageData);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  /// <summary>
  /// The action that runs the surround balance part of the soundbar wizard for the device.
  /// </summary>
  public virtual SCIActionContext getSurroundBalanceSoundbarWizardAction(string sDeviceID) {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_getSurroundBalanceSoundbarWizardAction(swigCPtr, sDeviceID);
    // There are two forms of failure: a stored exception is thrown, and a zero pointer with no
    // exception yields null.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }

  /// <summary>
  /// Makes the group the current one; the reason is kept for the library's reporting.
  /// </summary>
  public virtual void setCurrentZoneGroup(string sZoneGroupID, string sReason) {
    // Although this method returns nothing, it still checks the pending-exception slot, so a
    // native failure surfaces here as a thrown exception.
    sclibPINVOKE.SCIHousehold_setCurrentZoneGroup(swigCPtr, sZoneGroupID, sReason);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stores the current group so that the next start selects it again.
  /// </summary>
  public virtual void saveCurrentZoneGroup() {
    sclibPINVOKE.SCIHousehold_saveCurrentZoneGroup(swigCPtr);
  }

  public virtual bool isControllerUpdateAvailable() {
    // The result comes straight from the native call; bool and string results involve no wrapper
    // or ownership.
    return sclibPINVOKE.SCIHousehold_isControllerUpdateAvailable(swigCPtr);
  }

  public virtual string getControllerUpdateURL() {
    return sclibPINVOKE.SCIHousehold_getControllerUpdateURL(swigCPtr);
  }

  /// <summary>
  /// Pauses every group of the household.
  /// </summary>
  public virtual SCIOp createPauseOp() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createPauseOp(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  public virtual SCIActionContext createAddCustomRadioStationAction() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createAddCustomRadioStationAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }

  public virtual SCIActionContext createOnlineUpdateWizardAction() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createOnlineUpdateWizardAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }

  /// <summary>
  /// With false the wizard resumes an update already under way.
  /// </summary>
  public virtual SCIOnlineUpdateWizard createOnlineUpdateWizard(bool bStartNewUpdate) {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createOnlineUpdateWizard(swigCPtr, bStartNewUpdate);
    // The flag is passed unchanged. createResumeUpdateWizard is a separate native entry point that
    // takes no argument.
    return (cPtr == IntPtr.Zero) ? null : new SCIOnlineUpdateWizard(cPtr, true);
  }

  public virtual SCIOnlineUpdateWizard createResumeUpdateWizard() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createResumeUpdateWizard(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOnlineUpdateWizard(cPtr, true);
  }

  public virtual SCIOnlineUpdateWizard createOnlineUpdateIntroOnlyWizard(SCIPropertyBag pProperties) {
    // A null property bag is passed as a zero pointer.
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createOnlineUpdateIntroOnlyWizard(swigCPtr, SCIPropertyBag.getCPtr(pProperties));
    return (cPtr == IntPtr.Zero) ? null : new SCIOnlineUpdateWizard(cPtr, true);
  }

  public virtual SCISetupWizard createRegistrationWizard() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createRegistrationWizard(swigCPtr);
    // Each setup-wizard factory returns an SCISetupWizard, and the ones without arguments skip the
    // pending-exception check.
    return (cPtr == IntPtr.Zero) ? null : new SCISetupWizard(cPtr, true);
  }

  public virtual SCISetupWizard createAddPlayerOrSubWizard() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createAddPlayerOrSubWizard(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCISetupWizard(cPtr, true);
  }

  public virtual SCISetupWizard createAddBoostWizard() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createAddBoostWizard(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCISetupWizard(cPtr, true);
  }

  public virtual SCISetupWizard createChooseConfigureWizard() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createChooseConfigureWizard(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCISetupWizard(cPtr, true);
  }

  public virtual SCISetupWizard createConfigureWelratraComponentWizard(string sDeviceUDN) {
    // Here the device is named by UDN, while lookupDevice and the soundbar action take a device
    // ID.
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createConfigureWelratraComponentWizard(swigCPtr, sDeviceUDN);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SCISetupWizard(cPtr, true);
  }

  public virtual SCISetupWizard createConfigureSubWizard(string sDeviceUDN) {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createConfigureSubWizard(swigCPtr, sDeviceUDN);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SCISetupWizard(cPtr, true);
  }

  public virtual SCISetupWizard createRecalibrateSubWizard(string sDeviceUDN) {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createRecalibrateSubWizard(swigCPtr, sDeviceUDN);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SCISetupWizard(cPtr, true);
  }

  public virtual SCIMusicServiceWizard createMusicServiceWizard(SCIPropertyBag pProperties) {
    // Unlike the account-specific wizards below, this one takes a property bag and does no
    // pending-exception check.
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createMusicServiceWizard(swigCPtr, SCIPropertyBag.getCPtr(pProperties));
    return (cPtr == IntPtr.Zero) ? null : new SCIMusicServiceWizard(cPtr, true);
  }

  public virtual SCIMusicServiceWizard createMusicServiceAddAccountWizard() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createMusicServiceAddAccountWizard(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIMusicServiceWizard(cPtr, true);
  }

  public virtual SCIMusicServiceWizard createMusicServiceAddWelratraLabsAccountWizard() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createMusicServiceAddWelratraLabsAccountWizard(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIMusicServiceWizard(cPtr, true);
  }

  public virtual SCIMusicServiceWizard createMusicServiceChangePasswordWizard(string sAccountUDN) {
    // The four account wizards share one shape: an account UDN goes in, the pending slot is
    // checked, and the result is an owning wrapper or null.
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createMusicServiceChangePasswordWizard(swigCPtr, sAccountUDN);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SCIMusicServiceWizard(cPtr, true);
  }

  public virtual SCIMusicServiceWizard createMusicServiceChangeNicknameWizard(string sAccountUDN) {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createMusicServiceChangeNicknameWizard(swigCPtr, sAccountUDN);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SCIMusicServiceWizard(cPtr, true);
  }

  /// <summary>
  /// Replace and reauthorize differ only in the native entry point they call.
  /// </summary>
  public virtual SCIMusicServiceWizard createMusicServiceReplaceAccountWizard(string sAccountUDN) {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createMusicServiceReplaceAccountWizard(swigCPtr, sAccountUDN);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SCIMusicServiceWizard(cPtr, true);
  }

  public virtual SCIMusicServiceWizard createMusicServiceReauthorizeAccountWizard(string sAccountUDN) {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createMusicServiceReauthorizeAccountWizard(swigCPtr, sAccountUDN);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SCIMusicServiceWizard(cPtr, true);
  }

  /// <summary>
  /// The values cross as int in declaration order, so they must match the native side's.
  /// </summary>
  public enum DevFilterOpt {
    /// <summary>
    /// The members are 0, 1 and 2 in turn. Adding a member anywhere but at the end changes the
    /// numbers of the members after it.
    /// </summary>
    DEV_ALL,
    DEV_IS_NOT_BRIDGE,
    DEVICEFILTER_MAINROOM
  }

}

}
