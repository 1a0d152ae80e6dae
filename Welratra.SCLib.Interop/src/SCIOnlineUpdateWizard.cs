/*
 * Exposes a native online-update wizard to managed code as a subclass of SCIWizard, forwarding
 * each member through sclibPINVOKE with the stored native handle. Callers set the wizard mode, the
 * self-update permission, a connection timeout, usage-data sharing and the user's country and
 * postal code. They read labels, intro and choice texts, a progress percentage, the current
 * device's name, id and status, and the update URL. Ownership follows the same split as
 * SCIMusicServiceWizard: the base class gets the upcast pointer, the ownership flag and the
 * destructor delegate, and this class keeps the derived pointer. The nested enums name the integer
 * modes, states, string ids and status codes passed across.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIOnlineUpdateWizard : SCIWizard {
  /// <summary>
  /// Derived native pointer in a HandleRef, which keeps this wrapper alive for the length of each
  /// native call made with it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Chains to the three-argument constructor with delete_SCIOnlineUpdateWizard as the destructor
  /// delegate.
  /// </summary>
  internal SCIOnlineUpdateWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOnlineUpdateWizard) {
  }

  /// <summary>
  /// The base class gets the pointer converted by SCIOnlineUpdateWizard_SWIGUpcast, while the raw
  /// cPtr is kept for the calls made by this class.
  /// </summary>
  internal SCIOnlineUpdateWizard(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOnlineUpdateWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle instead of a null dereference.
  /// </summary>
  internal static HandleRef getCPtr(SCIOnlineUpdateWizard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// Only marks the native object for release through the base class; no native call is made here.
  /// </summary>
  ~SCIOnlineUpdateWizard() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The mode crosses as its int value; getMode casts back without checking, so an unknown native
  /// value still returns as an OnlineUpdateWizardMode.
  /// </summary>
  public virtual void setMode(OnlineUpdateWizardMode regMode) {
    sclibPINVOKE.SCIOnlineUpdateWizard_setMode(swigCPtr, (int)regMode);
  }

  public virtual OnlineUpdateWizardMode getMode() {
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
  /// The int is passed unchanged, and zero or negative values are not checked in this wrapper.
  /// </summary>
  public virtual void setConnectionTimeout(int timeoutInSecs) {
    sclibPINVOKE.SCIOnlineUpdateWizard_setConnectionTimeout(swigCPtr, timeoutInSecs);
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
  /// Returned as the native side reports it; this wrapper does no clamping to 0 through 100.
  /// </summary>
  public virtual int getUpdateCompletedPercentage() {
    int ret = sclibPINVOKE.SCIOnlineUpdateWizard_getUpdateCompletedPercentage(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native int is cast to SCIOnlineUpdateDeviceStatusCode, where -1 maps to
  /// ONLINEUPDATE_DEVICE_STATUS_UNKNOWN.
  /// </summary>
  public virtual SCIOnlineUpdateDeviceStatusCode getCurrentDeviceStatusCode() {
    SCIOnlineUpdateDeviceStatusCode ret = (SCIOnlineUpdateDeviceStatusCode)sclibPINVOKE.SCIOnlineUpdateWizard_getCurrentDeviceStatusCode(swigCPtr);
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

  /// <summary>
  /// OUWIZ_STRID_MAX is 9, the number of ids listed before it.
  /// </summary>
  public enum OnlineUpdateWizStringID {
    OUWIZ_STRID_TITLE = 0,
    OUWIZ_STRID_BODY = 1,
    OUWIZ_STRID_BODY_1 = 2,
    OUWIZ_STRID_BODY_2 = 3,
    OUWIZ_STRID_BODY_3 = 4,
    OUWIZ_STRID_INPUT_1 = 5,
    OUWIZ_STRID_INPUT_2 = 6,
    OUWIZ_STRID_INPUT_3 = 7,
    OUWIZ_STRID_WIZARD_INSTRUCTIONS = 8,
    OUWIZ_STRID_MAX = 9
  }

  public enum OnlineUpdateWizardMode {
    ONLINEUPDATE_NORMAL_MODE = 0,
    ONLINEUPDATE_FROM_ZONES_MENU_MODE = 1,
    ONLINEUPDATE_RESUME_MODE = 2,
    ONLINEUPDATE_ANONYMOUS_CR_MODE = 3,
    ONLINEUPDATE_INTRODUCTION_ONLY_MODE = 4,
    /// <summary>
    /// Has no explicit value, so it follows INTRODUCTION_ONLY_MODE = 4 and equals 5.
    /// </summary>
    ONLINEUPDATE_POST_UPDATE_MODE
  }

  public enum OnlineUpdateWizardState {
    STATE_ONLINEUPDATE_UNKNOWN = -1,
    STATE_ONLINEUPDATE_INIT = 0,
    STATE_ONLINEUPDATE_COMPLETE = 1,
    STATE_ONLINEUPDATE_FINISHED = 2,
    STATE_ONLINEUPDATE_ERROR = 3,
    STATE_ONLINEUPDATE_ERROR_INFO = 4,
    STATE_ONLINEUPDATE_CANCELED = 5,
    STATE_ONLINEUPDATE_CHECK_FOR_UPDATES = 6,
    STATE_ONLINEUPDATE_REGISTRATION_REQUIRED = 7,
    STATE_ONLINEUPDATE_REGISTRATION_WIZARD = 8,
    STATE_ONLINEUPDATE_NOT_REQUIRED = 9,
    STATE_ONLINEUPDATE_INTRODUCTION = 10,
    STATE_ONLINEUPDATE_CHOICE = 11,
    STATE_ONLINEUPDATE_PENDING = 12,
    STATE_ONLINEUPDATE_WARNING = 13,
    STATE_ONLINEUPDATE_DEVICES_UPGRADE_IN_PROGRESS = 14,
    STATE_ONLINEUPDATE_DEVICES_UPGRADED = 15,
    STATE_ONLINEUPDATE_POST_UPDATE_REINDEXING_NEEDED = 16,
    STATE_ONLINEUPDATE_CONTROLLER_NEEDS_UPDATING = 17,
    STATE_ONLINEUPDATE_CONTROLLER_SELFUPDATE_SUBWIZ = 18,
    STATE_ONLINEUPDATE_NO_INLINE_SELF_UPDATE = 19,
    STATE_ONLINEUPDATE_MAX = 20,
    /// <summary>
    /// These states are numbered on from STATE_ONLINEUPDATE_MAX = 20: POST_UPDATE_QUERY is 21,
    /// REG_USAGE_DATA_OPT_IN 22, REG_USAGE_DATA_ASYNC_OP 23, REG_COUNTRY_AND_POSTAL_CODE 24, its
    /// ASYNC_OP 25 and FROM_ZONES_MENU_START 26, so all of them exceed MAX.
    /// </summary>
    STATE_ONLINEUPDATE_POST_UPDATE_QUERY,
    STATE_ONLINEUPDATE_POST_UPDATE_REG_USAGE_DATA_OPT_IN,
    STATE_ONLINEUPDATE_POST_UPDATE_REG_USAGE_DATA_ASYNC_OP,
    STATE_ONLINEUPDATE_POST_UPDATE_REG_COUNTRY_AND_POSTAL_CODE,
    STATE_ONLINEUPDATE_POST_UPDATE_REG_COUNTRY_AND_POSTAL_CODE_ASYNC_OP,
    STATE_ONLINEUPDATE_FROM_ZONES_MENU_START
  }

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
    /// <summary>
    /// Takes the value 1, following ONLINEUPDATE_NEXT_STATE_NORMAL = 0.
    /// </summary>
    ONLINEUPDATE_NEXT_STATE_CANCEL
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

  public virtual string getCurrentDeviceName() {
    string ret = sclibPINVOKE.SCIOnlineUpdateWizard_getCurrentDeviceName(swigCPtr);
    return ret;
  }

  public virtual string getCurrentDeviceID() {
    string ret = sclibPINVOKE.SCIOnlineUpdateWizard_getCurrentDeviceID(swigCPtr);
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
    // Any error recorded while marshaling the string or during the native call is held as a
    // pending exception and rethrown here on the managed side; setUserPostalCode does the same.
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

  /// <summary>
  /// The country code is passed to the native call along with the handle; a zero pointer gives
  /// null, otherwise a new SCIStringInput that owns the native object.
  /// </summary>
  public virtual SCIStringInput getUserPostalCodeInput(string sCountryCode) {
    IntPtr cPtr = sclibPINVOKE.SCIOnlineUpdateWizard_getUserPostalCodeInput(swigCPtr, sCountryCode);
    SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
    // This check runs after the wrapper is built, so when an exception is pending it is thrown
    // instead of returning that wrapper.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
