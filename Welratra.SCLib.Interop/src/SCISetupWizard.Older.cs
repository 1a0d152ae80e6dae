/*
 * Wraps a native setup wizard, a specialisation of SCIWizard, and lets managed code read its mode,
 * device and registration details and feed in user choices for device naming, autoplay, subwoofer
 * setup and registration. Setters forward plain values to sclibPINVOKE. Getters return the native
 * value, cast integers to the nested enums, or wrap returned native pointers in new owning
 * objects, giving null for a zero pointer. Calls that pass strings check for a pending native
 * exception afterwards and rethrow it. The nested enums give the integer codes that cross this
 * boundary for modes, device types, string IDs and wizard states.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop
{
  public class SCISetupWizard : SCIWizard {
    /// <summary>
    /// Pointer to the native setup wizard itself. The base class receives the upcast form, so calls
    /// specific to this class must use this field.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Default path: delete_SCISetupWizard is the destructor delegate passed on to the base with
    /// cMemoryOwn.
    /// </summary>
    internal SCISetupWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCISetupWizard) {
    }

    internal SCISetupWizard(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISetupWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCISetupWizard obj) {
      // Returns a zero handle for null, so a missing wizard can be passed to native calls without
      // a null reference exception.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCISetupWizard() {
      // Runs on the finalizer thread and only forwards to MarkObjectToBeFreed. The override below
      // adds nothing to the base behaviour.
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    public virtual SCISetupWizard.SetupWizardMode getMode() {
      // The native int is cast straight to SetupWizardMode. C# does not validate enum casts, so a
      // code outside 0 to 7 arrives as an undeclared enum value instead of an error.
      SCISetupWizard.SetupWizardMode ret = (SCISetupWizard.SetupWizardMode)sclibPINVOKE.SCISetupWizard_getMode(swigCPtr);
      return ret;
    }

    public virtual void setRegistrationMode(SCISetupWizard.RegistrationMode regMode) {
      // The enum is sent as its integer, so REGISTER_SOFTWARE_MODE goes as 0 and
      // REGISTER_PRODUCT_MODE as 1. Reordering the enum changes what native code receives.
      sclibPINVOKE.SCISetupWizard_setRegistrationMode(swigCPtr, (int)regMode);
    }

    public virtual void setConnectionTimeout(int timeoutInSecs) {
      // Seconds are passed unchanged. No range check is made on the managed side, so zero or
      // negative values reach native code as given.
      sclibPINVOKE.SCISetupWizard_setConnectionTimeout(swigCPtr, timeoutInSecs);
    }

    public virtual void setRetryConnecting(bool bRetry) {
      sclibPINVOKE.SCISetupWizard_setRetryConnecting(swigCPtr, bRetry);
    }

    public virtual bool getExistingHousehold() {
      bool ret = sclibPINVOKE.SCISetupWizard_getExistingHousehold(swigCPtr);
      return ret;
    }

    public virtual SCIDevice.DeviceModel getDeviceModelFound() {
      // Cast from the native int to SCIDevice.DeviceModel with no range check, the same way
      // getMode works.
      SCIDevice.DeviceModel ret = (SCIDevice.DeviceModel)sclibPINVOKE.SCISetupWizard_getDeviceModelFound(swigCPtr);
      return ret;
    }

    public virtual string getDeviceModelString() {
      string ret = sclibPINVOKE.SCISetupWizard_getDeviceModelString(swigCPtr);
      return ret;
    }

    public virtual SCIStringInput getDeviceNameInput() {
      IntPtr cPtr = sclibPINVOKE.SCISetupWizard_getDeviceNameInput(swigCPtr);
      // Each call wraps the returned pointer in a new SCIStringInput that owns it; a zero pointer
      // gives null.
      SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
      return ret;
    }

    public virtual string getConnectedDeviceID() {
      string ret = sclibPINVOKE.SCISetupWizard_getConnectedDeviceID(swigCPtr);
      return ret;
    }

    public virtual void setDeviceIcon(string sDeviceIconURI) {
      sclibPINVOKE.SCISetupWizard_setDeviceIcon(swigCPtr, sDeviceIconURI);
      // Rethrows any exception the native setter left pending. Without this check, a failure
      // inside the call would be silently lost.
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void setAddAnotherDevice(bool bAddAnotherDevice) {
      sclibPINVOKE.SCISetupWizard_setAddAnotherDevice(swigCPtr, bAddAnotherDevice);
    }

    public virtual void setAutoplayDevice(string sAutoplayDeviceID) {
      // Same pending-exception check as setDeviceIcon, made after the device ID string has been
      // passed.
      sclibPINVOKE.SCISetupWizard_setAutoplayDevice(swigCPtr, sAutoplayDeviceID);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual string getAutoplayDevice() {
      string ret = sclibPINVOKE.SCISetupWizard_getAutoplayDevice(swigCPtr);
      return ret;
    }

    public virtual SCIOpDevicePropertiesGetAutoplayLinkedZones createGetAutoplayGroupedZonesOp() {
      IntPtr cPtr = sclibPINVOKE.SCISetupWizard_createGetAutoplayGroupedZonesOp(swigCPtr);
      // Returns an operation object, not a value. The caller gets an owning
      // SCIOpDevicePropertiesGetAutoplayLinkedZones, or null when the native side returns a zero
      // pointer.
      SCIOpDevicePropertiesGetAutoplayLinkedZones ret = (cPtr == IntPtr.Zero) ? null : new SCIOpDevicePropertiesGetAutoplayLinkedZones(cPtr, true);
      return ret;
    }

    public virtual void setAutoplayGroupedZones(bool bYes) {
      sclibPINVOKE.SCISetupWizard_setAutoplayGroupedZones(swigCPtr, bYes);
    }

    public virtual SCIOpDevicePropertiesGetAutoplayVolume createGetAutoplayVolumeOp() {
      IntPtr cPtr = sclibPINVOKE.SCISetupWizard_createGetAutoplayVolumeOp(swigCPtr);
      SCIOpDevicePropertiesGetAutoplayVolume ret = (cPtr == IntPtr.Zero) ? null : new SCIOpDevicePropertiesGetAutoplayVolume(cPtr, true);
      return ret;
    }

    public virtual void setAutoplayVolume(uint ulVolume) {
      // ulVolume is passed unchanged as an unsigned value, with no clamping here.
      sclibPINVOKE.SCISetupWizard_setAutoplayVolume(swigCPtr, ulVolume);
    }

    public virtual void setSubChooseRoom(bool bChooseNow) {
      sclibPINVOKE.SCISetupWizard_setSubChooseRoom(swigCPtr, bChooseNow);
    }

    public virtual void setSubMaster(string sMasterID, string sMasterName) {
      sclibPINVOKE.SCISetupWizard_setSubMaster(swigCPtr, sMasterID, sMasterName);
      // Both strings go in one call, so the pending check covers a failure with either argument.
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void setSubTryAgain(bool bTryAgain) {
      sclibPINVOKE.SCISetupWizard_setSubTryAgain(swigCPtr, bTryAgain);
    }

    public virtual void setSubSpeakerSizeIndex(int lSpeakerIndex) {
      // The index is passed through unchanged, and getSubSpeakerSizeIndex reads back whatever
      // native code holds, with no bounds check here.
      sclibPINVOKE.SCISetupWizard_setSubSpeakerSizeIndex(swigCPtr, lSpeakerIndex);
    }

    public virtual int getSubSpeakerSizeIndex() {
      int ret = sclibPINVOKE.SCISetupWizard_getSubSpeakerSizeIndex(swigCPtr);
      return ret;
    }

    public virtual void setSubRemove(bool bRemove) {
      sclibPINVOKE.SCISetupWizard_setSubRemove(swigCPtr, bRemove);
    }

    public virtual SCIEnumerator getCandidateDevices() {
      IntPtr cPtr = sclibPINVOKE.SCISetupWizard_getCandidateDevices(swigCPtr);
      // The enumerator owns the native list. A zero pointer gives null, so callers must check
      // before iterating.
      SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
      return ret;
    }

    public virtual SCISubCalibrator getSubCalibrator() {
      IntPtr cPtr = sclibPINVOKE.SCISetupWizard_getSubCalibrator(swigCPtr);
      SCISubCalibrator ret = (cPtr == IntPtr.Zero) ? null : new SCISubCalibrator(cPtr, true);
      return ret;
    }

    public virtual void setSubPhaseBIsLouder(bool bIsLouder) {
      sclibPINVOKE.SCISetupWizard_setSubPhaseBIsLouder(swigCPtr, bIsLouder);
    }

    public virtual SCISetupWizard.SetupDeviceType getDeviceType() {
      // Cast to SetupDeviceType without validation. For example, a native value of 4 maps to
      // SETUP_DEVICE_UNKNOWN, and 5 or more maps to no declared member.
      SCISetupWizard.SetupDeviceType ret = (SCISetupWizard.SetupDeviceType)sclibPINVOKE.SCISetupWizard_getDeviceType(swigCPtr);
      return ret;
    }

    public virtual string getDeviceName() {
      string ret = sclibPINVOKE.SCISetupWizard_getDeviceName(swigCPtr);
      return ret;
    }

    public virtual void setDoRegistration(bool bDoRegistration) {
      sclibPINVOKE.SCISetupWizard_setDoRegistration(swigCPtr, bDoRegistration);
    }

    public virtual SCIStringInput getUserEmailAddressInput() {
      IntPtr cPtr = sclibPINVOKE.SCISetupWizard_getUserEmailAddressInput(swigCPtr);
      SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
      return ret;
    }

    public virtual void setReceiveSoftwareUpdates(bool bReceiveSoftwareUpdates) {
      sclibPINVOKE.SCISetupWizard_setReceiveSoftwareUpdates(swigCPtr, bReceiveSoftwareUpdates);
    }

    public virtual bool getReceiveSoftwareUpdates() {
      bool ret = sclibPINVOKE.SCISetupWizard_getReceiveSoftwareUpdates(swigCPtr);
      return ret;
    }

    public virtual void setReceiveProductInfo(bool bReceiveProductInfo) {
      sclibPINVOKE.SCISetupWizard_setReceiveProductInfo(swigCPtr, bReceiveProductInfo);
    }

    public virtual bool getReceiveProductInfo() {
      bool ret = sclibPINVOKE.SCISetupWizard_getReceiveProductInfo(swigCPtr);
      return ret;
    }

    public virtual void setShareUsageData(bool bShareUsageData) {
      sclibPINVOKE.SCISetupWizard_setShareUsageData(swigCPtr, bShareUsageData);
    }

    public virtual bool getShareUsageData() {
      bool ret = sclibPINVOKE.SCISetupWizard_getShareUsageData(swigCPtr);
      return ret;
    }

    public virtual void setUserCountryCode(string sCountryCode) {
      // The country and postal code setters both rethrow a pending native exception after the
      // string is passed.
      sclibPINVOKE.SCISetupWizard_setUserCountryCode(swigCPtr, sCountryCode);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual string getUserCountryCode() {
      string ret = sclibPINVOKE.SCISetupWizard_getUserCountryCode(swigCPtr);
      return ret;
    }

    public virtual void setUserPostalCode(string sPostalCode) {
      sclibPINVOKE.SCISetupWizard_setUserPostalCode(swigCPtr, sPostalCode);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual string getUserPostalCode() {
      string ret = sclibPINVOKE.SCISetupWizard_getUserPostalCode(swigCPtr);
      return ret;
    }

    public virtual SCIStringInput getUserPostalCodeInput(string sCountryCode) {
      IntPtr cPtr = sclibPINVOKE.SCISetupWizard_getUserPostalCodeInput(swigCPtr, sCountryCode);
      SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
      // The pending check runs after the wrapper is built. If it throws, the caller never receives
      // that wrapper.
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool shouldShowExistingHouseholdConfirmation() {
      bool ret = sclibPINVOKE.SCISetupWizard_shouldShowExistingHouseholdConfirmation(swigCPtr);
      return ret;
    }

    public virtual bool completedAndIsAssociatedToHousehold() {
      bool ret = sclibPINVOKE.SCISetupWizard_completedAndIsAssociatedToHousehold(swigCPtr);
      return ret;
    }

    public enum RegistrationMode {
      REGISTER_SOFTWARE_MODE,
      REGISTER_PRODUCT_MODE
    }

    /// <summary>
    /// Implicit values 0 to 4 in declared order; getDeviceType casts native integers onto them.
    /// </summary>
    public enum SetupDeviceType {
      SETUP_DEVICE_ZONEPLAYER,
      SETUP_DEVICE_ZONEBRIDGE,
      SETUP_DEVICE_WELRATRA_DOCK,
      SETUP_DEVICE_SUB,
      SETUP_DEVICE_UNKNOWN
    }

    /// <summary>
    /// Implicit values run from 0 for the first member up to 17 for SETUP_STRID_IMG_LABEL_2. That
    /// makes SETUP_STRID_MAX 18, equal to the number of members declared before it.
    /// </summary>
    public enum SetupWizStringID {
      SETUP_STRID_TITLE_1,
      SETUP_STRID_BODY,
      SETUP_STRID_BODY_1,
      SETUP_STRID_BODY_2,
      SETUP_STRID_BODY_3,
      SETUP_STRID_BODY_4,
      SETUP_STRID_BODY_5,
      SETUP_STRID_INPUT_1,
      SETUP_STRID_INPUT_2,
      SETUP_STRID_INPUT_3,
      SETUP_STRID_INPUT_4,
      SETUP_STRID_TITLE_2,
      SETUP_STRID_BODY_ALT_1,
      SETUP_STRID_INPUT_ALT_1,
      SETUP_STRID_INPUT_ALT_2,
      SETUP_STRID_WIZARD_INSTRUCTIONS,
      SETUP_STRID_IMG_LABEL_1,
      SETUP_STRID_IMG_LABEL_2,
      SETUP_STRID_MAX
    }

    /// <summary>
    /// Implicit values 0 to 7 in declared order, the range getMode can map onto a declared member.
    /// </summary>
    public enum SetupWizardMode {
      MODE_FULL_SETUP,
      MODE_ADD_COMPONENT,
      MODE_REGISTRATION,
      MODE_SHARE_USAGE_DATA,
      MODE_MUSIC_LIBRARY_SETUP_SUBWIZ,
      MODE_CONFIGURE_SUB,
      MODE_SPEAKER_SIZE,
      MODE_RECALIBRATE_SUB
    }

    /// <summary>
    /// Values are explicit, so reordering members does not change their codes. STATE_SETUP_UNKNOWN
    /// is -1, and STATE_SETUP_MAX is 43, one more than STATE_SETUP_SUB_CONFIGURE at 42.
    /// </summary>
    public enum SetupWizardState {
      STATE_SETUP_UNKNOWN = -1,
      STATE_SETUP_INIT = 0,
      STATE_SETUP_COMPLETE = 1,
      STATE_SETUP_WELCOME = 2,
      STATE_SETUP_PRELIMINARY_INSTRUCTIONS = 3,
      STATE_SETUP_WAITING = 4,
      STATE_SETUP_CONNECTING = 5,
      STATE_SETUP_CONNECTFAIL = 6,
      STATE_SETUP_CONNECTOK = 7,
      STATE_SETUP_NAME_DEVICE = 8,
      STATE_SETUP_DEVICE_ADDED = 9,
      STATE_SETUP_NO_ZONEPLAYERS = 10,
      STATE_SETUP_NEXT_DEVICE = 11,
      STATE_SETUP_AUTOPLAY_CONFIGURE = 12,
      STATE_SETUP_AUTOPLAY_ASSIGNED = 13,
      STATE_SETUP_FULL_SETUP_DONE = 14,
      STATE_REG_START = 15,
      STATE_REG_REFUSAL = 16,
      STATE_REG_EMAIL_OPTIONS = 17,
      STATE_REG_COUNTRY_AND_POSTAL_CODE = 18,
      STATE_REG_USAGE_DATA_OPT_IN = 19,
      STATE_REG_USAGE_DATA_OPT_IN_REMINDER = 20,
      STATE_REG_SEND_DATA = 21,
      STATE_REG_COMPLETE = 22,
      STATE_REG_POST_COMPLETE = 23,
      STATE_REG_ERROR = 24,
      STATE_REG_ALREADY_REGISTERED = 25,
      STATE_REG_ANON_SEND_DATA = 26,
      STATE_REG_USAGE_DATA_START = 27,
      STATE_REG_EXISTING_REGISTERED_HH = 28,
      STATE_CHECK_SHARES = 29,
      STATE_MUSIC_LIBRARY_SETUP_SUBWIZ = 30,
      STATE_SETUP_SUB_INTRO = 31,
      STATE_SETUP_SUB_NO_ROOMS = 32,
      STATE_SETUP_SUB_CHOOSE_ROOM = 33,
      STATE_SETUP_SUB_FAILURE = 34,
      STATE_SETUP_SUB_CALIBRATE_INTRO = 35,
      STATE_SETUP_SUB_SPEAKER = 36,
      STATE_SETUP_SUB_CALIBRATE_MOVE = 37,
      STATE_SETUP_SUB_CALIBRATE_PHASE = 38,
      STATE_SETUP_SUB_CALIBRATE_LEVEL = 39,
      STATE_SETUP_SUB_OUTRO = 40,
      STATE_SETUP_SUB_REMOVE = 41,
      STATE_SETUP_SUB_CONFIGURE = 42,
      STATE_SETUP_MAX = 43
    }
  }
}
