/*
 * Wraps a native online-update wizard object so managed code can drive it. Each method passes the
 * stored native pointer to its own sclibPINVOKE entry point and returns the result either
 * unchanged or cast to one of the nested enums. The constructors give SCIWizard a converted
 * pointer and keep the original pointer in swigCPtr, so the base class and this class each call
 * native code through their own handle. The country-code setter, the postal-code setter and the
 * postal-code input factory check for an exception raised during the native call and rethrow it in
 * managed code once the call has returned.
 */
namespace Welratra.SCLib.Interop {
using Welratra.SCLib.Interop.Utils;

using System;
using System.Runtime.InteropServices;

public class SCIOnlineUpdateWizard : SCIWizard {
  /// <summary>
  /// Holds cPtr as it was passed in, not the upcast pointer. HandleRef also keeps this wrapper
  /// reachable while a P/Invoke call that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Supplies this class's native delete function as the destructor delegate that is passed on to
  /// the base.
  /// </summary>
  internal SCIOnlineUpdateWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOnlineUpdateWizard) {
  }

  /// <summary>
  /// The base receives the pointer returned by the upcast call, while swigCPtr keeps cPtr itself.
  /// cMemoryOwn and the destructor delegate go only to the base.
  /// </summary>
  internal SCIOnlineUpdateWizard(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOnlineUpdateWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOnlineUpdateWizard obj) {
    // A null wrapper yields a HandleRef holding IntPtr.Zero, so native entry points receive a null
    // pointer instead of managed code throwing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer only calls MarkObjectToBeFreed, and the override below forwards straight to the
  /// base, so only the base's handling runs.
  /// </summary>
  ~SCIOnlineUpdateWizard() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Members take implicit values 0 to 8. OUWIZ_STRID_MAX is 8, one past
  /// OUWIZ_STRID_WIZARD_INSTRUCTIONS at 7.
  /// </summary>
  public enum OnlineUpdateWizStringID {
    OUWIZ_STRID_TITLE,
    OUWIZ_STRID_BODY,
    OUWIZ_STRID_BODY_1,
    OUWIZ_STRID_BODY_2,
    OUWIZ_STRID_BODY_3,
    OUWIZ_STRID_INPUT_1,
    OUWIZ_STRID_INPUT_2,
    OUWIZ_STRID_WIZARD_INSTRUCTIONS,
    OUWIZ_STRID_MAX
  }

  /// <summary>
  /// Values run from 0 to 3 in declaration order. setMode sends the member's int, and getMode casts
  /// the returned int back, so a return of 1 maps to ONLINEUPDATE_POST_UPDATE_MODE.
  /// </summary>
  public enum OnlineUpdateWizardMode {
    ONLINEUPDATE_NORMAL_MODE,
    ONLINEUPDATE_POST_UPDATE_MODE,
    ONLINEUPDATE_FROM_ZONES_MENU_MODE,
    ONLINEUPDATE_RESUME_MODE
  }

  /// <summary>
  /// STATE_ONLINEUPDATE_UNKNOWN is -1, so the later members count up from 0. For example, INIT is
  /// 0, CHOICE is 9 and STATE_ONLINEUPDATE_MAX is 21.
  /// </summary>
  public enum OnlineUpdateWizardState {
    STATE_ONLINEUPDATE_UNKNOWN = -1,
    STATE_ONLINEUPDATE_INIT,
    STATE_ONLINEUPDATE_COMPLETE,
    STATE_ONLINEUPDATE_FINISHED,
    STATE_ONLINEUPDATE_ERROR,
    STATE_ONLINEUPDATE_CANCELED,
    STATE_ONLINEUPDATE_CHECK_FOR_UPDATES,
    STATE_ONLINEUPDATE_REGISTRATION_REQUIRED,
    STATE_ONLINEUPDATE_NOT_REQUIRED,
    STATE_ONLINEUPDATE_INTRODUCTION,
    STATE_ONLINEUPDATE_CHOICE,
    STATE_ONLINEUPDATE_DEVICES_UPGRADE_IN_PROGRESS,
    STATE_ONLINEUPDATE_DEVICES_UPGRADED,
    STATE_ONLINEUPDATE_POST_UPDATE_QUERY,
    STATE_ONLINEUPDATE_POST_UPDATE_REG_USAGE_DATA_OPT_IN,
    STATE_ONLINEUPDATE_POST_UPDATE_REG_USAGE_DATA_ASYNC_OP,
    STATE_ONLINEUPDATE_POST_UPDATE_REG_COUNTRY_AND_POSTAL_CODE,
    STATE_ONLINEUPDATE_POST_UPDATE_REG_COUNTRY_AND_POSTAL_CODE_ASYNC_OP,
    STATE_ONLINEUPDATE_POST_UPDATE_REINDEXING_NEEDED,
    STATE_ONLINEUPDATE_FROM_ZONES_MENU_START,
    STATE_ONLINEUPDATE_CONTROLLER_NEEDS_UPDATING,
    STATE_ONLINEUPDATE_CONTROLLER_SELFUPDATE_SUBWIZ,
    STATE_ONLINEUPDATE_MAX
  }

  /// <summary>
  /// Explicit values -1 to 4 cover the ints that getCurrentDeviceStatusCode casts. A native value
  /// outside that range still casts and gives an unnamed enum value rather than an error.
  /// </summary>
  public enum SCIOnlineUpdateDeviceStatusCode {
    ONLINEUPDATE_DEVICE_STATUS_UNKNOWN = -1,
    ONLINEUPDATE_DEVICE_STATUS_STARTING = 0,
    ONLINEUPDATE_DEVICE_STATUS_DOWNLOADING = 1,
    ONLINEUPDATE_DEVICE_STATUS_FLASHING = 2,
    ONLINEUPDATE_DEVICE_STATUS_REBOOTING = 3,
    ONLINEUPDATE_DEVICE_STATUS_UPDATED = 4
  }

  public enum SCIOnlineUpdateNextStateOption {
    ONLINEUPDATE_NEXT_STATE_NORMAL = 0,
    ONLINEUPDATE_NEXT_STATE_CANCEL
  }

  public virtual void setMode(OnlineUpdateWizardMode regMode) {
    sclibPINVOKE.SCIOnlineUpdateWizard_setMode(swigCPtr, (int)regMode);
  }

  public virtual OnlineUpdateWizardMode getMode() {
    // The cast does no range check, so a native return of 7 yields an OnlineUpdateWizardMode with
    // no named member.
    OnlineUpdateWizardMode ret = (OnlineUpdateWizardMode)sclibPINVOKE.SCIOnlineUpdateWizard_getMode(swigCPtr);
    return ret;
  }

  public virtual void setCanSelfUpdate(bool canUpdate) {
    sclibPINVOKE.SCIOnlineUpdateWizard_setCanSelfUpdate(swigCPtr, canUpdate);
  }

  public virtual bool canSelfUpdate() {
    bool ret = sclibPINVOKE.SCIOnlineUpdateWizard_canSelfUpdate(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The seconds value passes through unchanged, with no range or sign check on the managed side.
  /// </summary>
  public virtual void setConnectionTimeout(int timeoutInSecs) {
    sclibPINVOKE.SCIOnlineUpdateWizard_setConnectionTimeout(swigCPtr, timeoutInSecs);
  }

  public virtual string getIntroTitle() {
    string ret = sclibPINVOKE.SCIOnlineUpdateWizard_getIntroTitle(swigCPtr);
    return ret;
  }

  public virtual string getIntroBody() {
    string ret = sclibPINVOKE.SCIOnlineUpdateWizard_getIntroBody(swigCPtr);
    return ret;
  }

  public virtual string getChoiceTitle() {
    string ret = sclibPINVOKE.SCIOnlineUpdateWizard_getChoiceTitle(swigCPtr);
    return ret;
  }

  public virtual string getChoiceBody() {
    string ret = sclibPINVOKE.SCIOnlineUpdateWizard_getChoiceBody(swigCPtr);
    return ret;
  }

  public virtual string getChoiceContinueLabel() {
    string ret = sclibPINVOKE.SCIOnlineUpdateWizard_getChoiceContinueLabel(swigCPtr);
    return ret;
  }

  public virtual string getChoiceCancelLabel() {
    string ret = sclibPINVOKE.SCIOnlineUpdateWizard_getChoiceCancelLabel(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native int as is; this wrapper does not clamp it to 0–100.
  /// </summary>
  public virtual int getUpdateCompletedPercentage() {
    int ret = sclibPINVOKE.SCIOnlineUpdateWizard_getUpdateCompletedPercentage(swigCPtr);
    return ret;
  }

  public virtual string getCurrentDeviceName() {
    string ret = sclibPINVOKE.SCIOnlineUpdateWizard_getCurrentDeviceName(swigCPtr);
    return ret;
  }

  public virtual string getCurrentDeviceID() {
    string ret = sclibPINVOKE.SCIOnlineUpdateWizard_getCurrentDeviceID(swigCPtr);
    return ret;
  }

  public virtual SCIOnlineUpdateDeviceStatusCode getCurrentDeviceStatusCode() {
    SCIOnlineUpdateDeviceStatusCode ret = (SCIOnlineUpdateDeviceStatusCode)sclibPINVOKE.SCIOnlineUpdateWizard_getCurrentDeviceStatusCode(swigCPtr);
    return ret;
  }

  public virtual void setShareUsageData(bool bShareUsageData) {
    sclibPINVOKE.SCIOnlineUpdateWizard_setShareUsageData(swigCPtr, bShareUsageData);
  }

  public virtual bool getShareUsageData() {
    bool ret = sclibPINVOKE.SCIOnlineUpdateWizard_getShareUsageData(swigCPtr);
    return ret;
  }

  public virtual void setUserCountryCode(string sCountryCode) {
    sclibPINVOKE.SCIOnlineUpdateWizard_setUserCountryCode(swigCPtr, sCountryCode);
    // A native failure is recorded as a pending exception instead of being thrown across the
    // native boundary. This check rethrows it here, after the native call has returned.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getUserCountryCode() {
    string ret = sclibPINVOKE.SCIOnlineUpdateWizard_getUserCountryCode(swigCPtr);
    return ret;
  }

  public virtual void setUserPostalCode(string sPostalCode) {
    sclibPINVOKE.SCIOnlineUpdateWizard_setUserPostalCode(swigCPtr, sPostalCode);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getUserPostalCode() {
    string ret = sclibPINVOKE.SCIOnlineUpdateWizard_getUserPostalCode(swigCPtr);
    return ret;
  }

  public virtual SCIStringInput getUserPostalCodeInput(string sCountryCode) {
    IntPtr cPtr = sclibPINVOKE.SCIOnlineUpdateWizard_getUserPostalCodeInput(swigCPtr, sCountryCode);
    // A zero pointer gives null. Otherwise the new SCIStringInput is created with cMemoryOwn set
    // to true, so that wrapper owns the native object it points to.
    SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
    // The pending-exception check runs after the wrapper is built, so a native failure throws
    // instead of returning ret.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool doesControllerNeedUpdating() {
    bool ret = sclibPINVOKE.SCIOnlineUpdateWizard_doesControllerNeedUpdating(swigCPtr);
    return ret;
  }

  public virtual string getOnlineUpdateURL() {
    string ret = sclibPINVOKE.SCIOnlineUpdateWizard_getOnlineUpdateURL(swigCPtr);
    return ret;
  }

  public virtual void saveUpdateState() {
    sclibPINVOKE.SCIOnlineUpdateWizard_saveUpdateState(swigCPtr);
  }

}

}
