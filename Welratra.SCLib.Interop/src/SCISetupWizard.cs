/*
 * Wraps a native setup-wizard object so managed callers can read and set its setup state through a
 * single native handle, `swigCPtr`. Each method passes that handle and its arguments to a matching
 * `sclibPINVOKE` entry point and converts the result. Integer results are cast to the nested
 * enums. Non-zero native pointers are wrapped in new owning objects, and a zero pointer becomes
 * null. Most methods that take strings check for a pending native exception afterwards and rethrow
 * it on the managed side, so a failure surfaces as a managed exception at the call that caused it.
 */
namespace Welratra.SCLib.Interop
{

using System;

public partial class SCISetupWizard : SCIWizard {
  /// <summary>
  /// Native pointer for this wrapper, held as a `HandleRef` whose wrapper is this object, so the
  /// object stays reachable while a P/Invoke call that receives it is running. The base class is
  /// given a separately upcast pointer, so this one is kept for calls specific to this class.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Uses the native `delete_SCISetupWizard` entry point as the destructor the base class runs when
  /// it frees an owned pointer.
  /// </summary>
  internal SCISetupWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISetupWizard)) {
  }

  /// <summary>
  /// The pointer passed to the base is the result of `SCISetupWizard_SWIGUpcast`, not `cPtr`
  /// itself, so base-class calls see the base view of the native object. `cMemoryOwn` and
  /// `dtorDelegate` go to the base, which decides whether the native object is freed.
  /// </summary>
  internal SCISetupWizard(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISetupWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // Stored after the base constructor has run. Base-class code that reaches `swigCPtr` during
    // construction would see the default handle.
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets marshalling code pass a possibly null wrapper. A null object maps to a handle with a null
  /// wrapper and `IntPtr.Zero` rather than throwing.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(SCISetupWizard obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns only the raw address. Unlike the `HandleRef`, an `IntPtr` does not keep this object
  /// alive, so the caller must hold a reference to the wrapper while it uses the pointer.
  /// </summary>
  public override IntPtr getNativeCPtr() {
	return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer only marks the object for freeing through the base class. Whether and when the
  /// native object is released depends on `cMemoryOwn` and the destructor delegate held by the
  /// base.
  /// </summary>
  ~SCISetupWizard() {
    MarkObjectToBeFreed();
  }

  /// <summary>
  /// Adds nothing to the base behaviour. It exists as the override point the finalizer calls.
  /// </summary>
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The native int is cast straight to `SetupWizardMode`. A value outside the declared members
  /// yields an undefined enum value rather than an exception.
  /// </summary>
  public virtual SetupWizardMode getMode() {
    SetupWizardMode ret = (SetupWizardMode)sclibPINVOKE.SCISetupWizard_getMode(swigCPtr);
    return ret;
  }

  public virtual void setConnectionTimeout(int timeoutInSecs) {
    sclibPINVOKE.SCISetupWizard_setConnectionTimeout(swigCPtr, timeoutInSecs);
  }

  public virtual void setRetryConnecting(bool bRetry) {
    sclibPINVOKE.SCISetupWizard_setRetryConnecting(swigCPtr, bRetry);
  }

  public virtual bool getExistingHousehold() {
    bool ret = sclibPINVOKE.SCISetupWizard_getExistingHousehold(swigCPtr);
    return ret;
  }

  public virtual string getDeviceModelString() {
    string ret = sclibPINVOKE.SCISetupWizard_getDeviceModelString(swigCPtr);
    return ret;
  }

  public virtual bool deviceRequiresExtraSetup() {
    bool ret = sclibPINVOKE.SCISetupWizard_deviceRequiresExtraSetup(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned wrapper is typed as the base `SCIWizard`, even though the native object could be
  /// a more derived wizard. Passing `true` gives the new wrapper ownership of the native object. A
  /// zero pointer yields null, so callers must handle null.
  /// </summary>
  public virtual SCIWizard deviceExtraSetupWizard() {
    IntPtr cPtr = sclibPINVOKE.SCISetupWizard_deviceExtraSetupWizard(swigCPtr);
    SCIWizard ret = (cPtr == IntPtr.Zero) ? null : new SCIWizard(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Each call wraps whatever pointer the native side returns in a new owning `SCIStringInput`, so
  /// two calls give two distinct managed wrappers.
  /// </summary>
  public virtual SCIStringInput getDeviceNameInput() {
    IntPtr cPtr = sclibPINVOKE.SCISetupWizard_getDeviceNameInput(swigCPtr);
    SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
    return ret;
  }

  public virtual string getConnectedDeviceID() {
    string ret = sclibPINVOKE.SCISetupWizard_getConnectedDeviceID(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native call runs first, then any exception recorded for it is rethrown here. A failing
  /// string conversion or native error therefore appears to come from this method.
  /// </summary>
  public virtual void setDeviceIcon(string sDeviceIconURI) {
    sclibPINVOKE.SCISetupWizard_setDeviceIcon(swigCPtr, sDeviceIconURI);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setAddAnotherDevice(bool bAddAnotherDevice) {
    sclibPINVOKE.SCISetupWizard_setAddAnotherDevice(swigCPtr, bAddAnotherDevice);
  }

  public virtual bool getDeviceSetupFailed() {
    bool ret = sclibPINVOKE.SCISetupWizard_getDeviceSetupFailed(swigCPtr);
    return ret;
  }

  public virtual bool getDeviceSetupDidNotName() {
    bool ret = sclibPINVOKE.SCISetupWizard_getDeviceSetupDidNotName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Same pending-exception check as `setDeviceIcon`. The ID string is passed unchanged.
  /// </summary>
  public virtual void setAutoplayDevice(string sAutoplayDeviceID) {
    sclibPINVOKE.SCISetupWizard_setAutoplayDevice(swigCPtr, sAutoplayDeviceID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getAutoplayDevice() {
    string ret = sclibPINVOKE.SCISetupWizard_getAutoplayDevice(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Creates and returns an operation object owned by the caller's new wrapper, or null when the
  /// native side returns no pointer.
  /// </summary>
  public virtual SCIOpDevicePropertiesGetAutoplayLinkedZones createGetAutoplayGroupedZonesOp() {
    IntPtr cPtr = sclibPINVOKE.SCISetupWizard_createGetAutoplayGroupedZonesOp(swigCPtr);
    SCIOpDevicePropertiesGetAutoplayLinkedZones ret = (cPtr == IntPtr.Zero) ? null : new SCIOpDevicePropertiesGetAutoplayLinkedZones(cPtr, true);
    return ret;
  }

  public virtual void setAutoplayGroupedZones(bool bYes) {
    sclibPINVOKE.SCISetupWizard_setAutoplayGroupedZones(swigCPtr, bYes);
  }

  /// <summary>
  /// Works like `createGetAutoplayGroupedZonesOp`: it returns a new owning wrapper, or null for a
  /// zero pointer.
  /// </summary>
  public virtual SCIOpDevicePropertiesGetAutoplayVolume createGetAutoplayVolumeOp() {
    IntPtr cPtr = sclibPINVOKE.SCISetupWizard_createGetAutoplayVolumeOp(swigCPtr);
    SCIOpDevicePropertiesGetAutoplayVolume ret = (cPtr == IntPtr.Zero) ? null : new SCIOpDevicePropertiesGetAutoplayVolume(cPtr, true);
    return ret;
  }

  /// <summary>
  /// `uint` is marshalled directly, so negative volumes cannot be expressed from this side.
  /// </summary>
  public virtual void setAutoplayVolume(uint ulVolume) {
    sclibPINVOKE.SCISetupWizard_setAutoplayVolume(swigCPtr, ulVolume);
  }

  /// <summary>
  /// Both strings go to the native side in one call. A pending native exception is rethrown only
  /// after that call has returned.
  /// </summary>
  public virtual void setRequestedSubMaster(string sMasterID, string sMasterName) {
    sclibPINVOKE.SCISetupWizard_setRequestedSubMaster(swigCPtr, sMasterID, sMasterName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setSubTryAgain(bool bTryAgain) {
    sclibPINVOKE.SCISetupWizard_setSubTryAgain(swigCPtr, bTryAgain);
  }

  /// <summary>
  /// Returns an owning enumerator wrapper, or null. The element type is not fixed by this
  /// signature, so callers must know what the enumerator yields.
  /// </summary>
  public virtual SCIEnumerator getCandidateDevices() {
    IntPtr cPtr = sclibPINVOKE.SCISetupWizard_getCandidateDevices(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Returns an owning wrapper or null, like the other pointer-returning accessors.
  /// </summary>
  public virtual SCISubCalibrator getSubCalibrator() {
    IntPtr cPtr = sclibPINVOKE.SCISetupWizard_getSubCalibrator(swigCPtr);
    SCISubCalibrator ret = (cPtr == IntPtr.Zero) ? null : new SCISubCalibrator(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The cast uses the positional values of `SetupDeviceType`, so `SETUP_DEVICE_UNKNOWN` is 4 and
  /// `SETUP_DEVICE_SUB` is 5.
  /// </summary>
  public virtual SetupDeviceType getDeviceType() {
    SetupDeviceType ret = (SetupDeviceType)sclibPINVOKE.SCISetupWizard_getDeviceType(swigCPtr);
    return ret;
  }

  public virtual string getDeviceName() {
    string ret = sclibPINVOKE.SCISetupWizard_getDeviceName(swigCPtr);
    return ret;
  }

  public virtual void setDoRegistration(bool bDoRegistration) {
    sclibPINVOKE.SCISetupWizard_setDoRegistration(swigCPtr, bDoRegistration);
  }

  public virtual bool shouldShowExistingHouseholdConfirmation() {
    bool ret = sclibPINVOKE.SCISetupWizard_shouldShowExistingHouseholdConfirmation(swigCPtr);
    return ret;
  }

  public virtual bool completedAndIsAssociatedToHousehold() {
    bool ret = sclibPINVOKE.SCISetupWizard_completedAndIsAssociatedToHousehold(swigCPtr);
    return ret;
  }

  public virtual void setSkipInitialVersionCheck(bool skipCheck) {
    sclibPINVOKE.SCISetupWizard_setSkipInitialVersionCheck(swigCPtr, skipCheck);
  }

  public virtual bool configuringWiredComponent() {
    bool ret = sclibPINVOKE.SCISetupWizard_configuringWiredComponent(swigCPtr);
    return ret;
  }

  public virtual int getWifiConnectionTimeout() {
    int ret = sclibPINVOKE.SCISetupWizard_getWifiConnectionTimeout(swigCPtr);
    return ret;
  }

  /// <summary>
  /// `flag` is forwarded as a plain int with no validation or mapping on this side.
  /// </summary>
  public virtual bool deviceOnNetwork(int flag) {
    bool ret = sclibPINVOKE.SCISetupWizard_deviceOnNetwork(swigCPtr, flag);
    return ret;
  }

  public virtual string wiredOrSelectedModelName() {
    string ret = sclibPINVOKE.SCISetupWizard_wiredOrSelectedModelName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Members take implicit values from 0 in declaration order: `SETUP_DEVICE_ZONEPLAYER` is 0 and
  /// `SETUP_DEVICE_SUB` is 5. Inserting a member shifts every later value and changes how native
  /// integers cast into this enum are read.
  /// </summary>
  public enum SetupDeviceType {
    SETUP_DEVICE_ZONEPLAYER,
    SETUP_DEVICE_ZONEBRIDGE,
    SETUP_DEVICE_WELRATRA_DOCK,
    SETUP_DEVICE_SECONDARY_PLAYER,
    SETUP_DEVICE_UNKNOWN,
    SETUP_DEVICE_SUB
  }

  /// <summary>
  /// Values are positional from 0, so `SETUP_STRID_IMG_LABEL_2` is 17.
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
    /// <summary>
    /// Being last, `SETUP_STRID_MAX` equals the count of members before it: 18.
    /// </summary>
    SETUP_STRID_MAX
  }

  /// <summary>
  /// Sixteen members valued 0 to 15, so `MODE_FULL_SETUP` is 0 and `MODE_ADD_COMPONENT` is 15.
  /// `getMode` relies on these values matching the native integers.
  /// </summary>
  public enum SetupWizardMode {
    MODE_FULL_SETUP,
    MODE_ADD_PLAYERORSUB,
    MODE_ADD_BOOST,
    MODE_SETUP_UNCONFIGURED_COMPONENT,
    MODE_REGISTRATION,
    MODE_SHARE_USAGE_DATA,
    MODE_MUSIC_LIBRARY_SETUP_SUBWIZ,
    MODE_CONFIGURE_SUB,
    MODE_SPEAKER_SIZE,
    MODE_RECALIBRATE_SUB,
    MODE_CHOOSE_CONFIGURE_DEVICE,
    MODE_JOIN_ANOTHER_HOUSEHOLD,
    MODE_BETA_PROGRAM,
    MODE_ADD_HTSUB,
    MODE_ADD_HTSURROUND,
    MODE_ADD_COMPONENT
  }

  public enum SetupWizardState {
    /// <summary>
    /// The only explicitly negative value. Native code returning -1 maps to `STATE_SETUP_UNKNOWN`.
    /// </summary>
    STATE_SETUP_UNKNOWN                             = -1,
    /// <summary>
    /// Counting restarts explicitly at 0 here. Each later member is one more than the previous, so
    /// `STATE_SETUP_COMPLETE` is 1 and `STATE_SETUP_WELCOME` is 2.
    /// </summary>
    STATE_SETUP_INIT                          = 0,
    STATE_SETUP_COMPLETE                      ,
    STATE_SETUP_WELCOME                       ,
    STATE_SETUP_LANGUAGE_CHOICE_SUBWIZ        ,
    STATE_SETUP_CHECK_CHECKING                ,
    STATE_SETUP_CHECK_UPDATE_NEEDED           ,
    STATE_SETUP_CHECK_ERROR                   ,
    STATE_SETUP_WAITING                       ,
    STATE_SETUP_CONNECTING                    ,
    STATE_SETUP_CONNECTFAIL                   ,
    STATE_SETUP_CONNECTOK                     ,
    STATE_SETUP_EXISTING_SYSTEM_FOUND         ,
    STATE_SETUP_NAME_DEVICE                   ,
    STATE_SETUP_DEVICE_ADDED                  ,
    STATE_SETUP_NO_ZONEPLAYERS                ,
    STATE_SETUP_NEXT_DEVICE                   ,
    STATE_SETUP_AUTOPLAY_CONFIGURE            ,
    STATE_SETUP_AUTOPLAY_ASSIGNED             ,
    STATE_SETUP_FULL_SETUP_DONE               ,
    STATE_SETUP_FINISH_MOREINFO_PLAYBAR       ,
    STATE_SETUP_FINISH_COMPLETE               ,
    STATE_SETUP_FINISH_INCOMPLETE             ,
    STATE_SETUP_EXISTING_REGISTERED_HH        ,
    STATE_CHECK_SHARES                        ,
    STATE_MUSIC_LIBRARY_SETUP_SUBWIZ          ,
    STATE_SETUP_SUB_INTRO                     ,
    STATE_SETUP_SUB_NO_ROOMS                  ,
    STATE_SETUP_SUB_CHOOSE_ROOM               ,
    STATE_SETUP_SUB_FAILURE                   ,
    STATE_SETUP_SUB_CALIBRATE_INTRO           ,
    STATE_SETUP_SUB_SPEAKER                   ,
    STATE_SETUP_SUB_CALIBRATE_MOVE            ,
    STATE_SETUP_SUB_CALIBRATE_PHASE           ,
    STATE_SETUP_SUB_CALIBRATE_LEVEL           ,
    STATE_SETUP_SUB_OUTRO                     ,
    STATE_SETUP_SUB_REMOVE                    ,
    STATE_SETUP_SUB_CONFIGURE                 ,
    STATE_SETUP_SURROUND_INTRO                ,
    STATE_SETUP_SURROUND_CHOOSE_ROOM          ,
    STATE_SETUP_SATELLITE_ATTACH              ,
    STATE_CHOOSE_CONFIGURE_DEVICE                 ,
    STATE_SETUP_EXTRA_DEVICE_SETUP            ,
    STATE_SETUP_SOUNDBAR_DESKTOP_SAME_ROOM    ,
    STATE_SETUP_DEVICE_BEING_CONFIGURED       ,
    STATE_SETUP_UPDATE_DEVICES                ,
    STATE_BETA_START                          ,
    STATE_BETA_OPT_IN                         ,
    STATE_BETA_RESULT                         ,
    STATE_SETUP_USE_WIRELESS                  ,
    STATE_SETUP_PREP                          ,
    STATE_SETUP_WIRELESS_UNEXPECTED_DISCONNECT,
    STATE_SETUP_START_TEMPWIRE                ,
    STATE_SETUP_START_TEMPWIRE_ON_TIMEOUT     ,
    STATE_SETUP_TEMPWIRE_CONNECT_ETH          ,
    STATE_SETUP_CONNECT_POWER                 ,
    STATE_WIRELESS_SETUP_IDENTIFY_COMPONENT   ,
    STATE_SETUP_WIFI_CREDENTIALS_INITIALIZE   ,
    STATE_SETUP_WIFI_CREDENTIALS_SUBWIZ       ,
    STATE_SETUP_WIFI_CREDENTIALS_ERROR        ,
    STATE_SETUP_DISCONNECT_FIRSTPLAYER        ,
    STATE_SETUP_RESTART_FIRSTPLAYER           ,
    STATE_SETUP_POWER_UP_TEMPWIRE             ,
    STATE_SETUP_PLEASEWAIT_RANGECHECK         ,
    STATE_SETUP_OUT_OF_RANGE                  ,
    STATE_SETUP_ALLPLAYERS_IN_RANGE           ,
    STATE_WIRELESS_SETUP_PRESS_TO_ADD         ,
    STATE_WIRELESS_SETUP_AUTHORIZATION        ,
    STATE_SETUP_FIREWALL_CONFIGURATION        ,
    STATE_WIRELESS_SETUP_CONNECT_TO_AP        ,
    STATE_WIRELESS_SETUP_CHECK_LIGHTS         ,
    STATE_WIRELESS_REPEAT_BUTTONS             ,
    STATE_WIRELESS_SETUP_WAITING              ,
    STATE_WIRELESS_SETUP_CONNECTING           ,
    STATE_WIRELESS_SETUP_PROBLEM              ,
    STATE_WIRELESS_SETUP_NEED_BRIDGE          ,
    STATE_NEW_WIRED_COMPONENT                 ,
    STATE_NEW_WIRED_COMPONENT_CHECK           ,
    STATE_NEW_VS_EXISTING                     ,
    STATE_SETUP_TEMPWIRE_INCOMPLETE           ,
    STATE_SETUP_IDENTIFY_COMPONENT_ERROR      ,
    STATE_SETUP_IDENTIFY_COMPONENT_ERROR_TWO  ,
    STATE_SETUP_POWER_UP_TEMPWIRE_ERROR       ,
    STATE_SETUP_ADD_BRIDGE                    ,
    STATE_SETUP_WIRE_BRIDGE                   ,
    STATE_SETUP_FINISH_ADD_PLAYERS            ,
    STATE_SETUP_NO_EXISTING_HH_FOUND          ,
    STATE_SETUP_NO_NETWORK                    ,
    STATE_SETUP_EXTENDER_WARNING              ,
    STATE_SETUP_INSECURE_PLAYER               ,
    STATE_SETUP_PLAYER_ID_FAILED              ,
    STATE_SETUP_SELECT_TO_ADD_NFW             ,
    STATE_SETUP_SELECT_TO_ADD_UNKNOWN         ,
    STATE_SETUP_CONNECT_TO_WACISH_AP          ,
    STATE_SETUP_WAIT_FOR_WAC_PLAYER           ,
    STATE_SETUP_SUB_RETUNE_NEEDED             ,
    STATE_SETUP_CHIME_INTRO                   ,
    STATE_SETUP_CHIME_ERROR                   ,
    STATE_SETUP_CHIME_WAIT                    ,
    STATE_SETUP_CHIME_CHECK_SERIAL            ,
    STATE_SETUP_CHIME_PREPARE                 ,
    STATE_SETUP_SURROUNDS_RETUNE_NEEDED       ,
    STATE_SETUP_GENERIC_SUBWIZ                ,
    STATE_SETUP_ANDROID_SETUP_PERMISSIONS     ,
    /// <summary>
    /// `STATE_SETUP_MAX` is not the last member. The registration states after it get larger
    /// values, so a check such as `state &lt; STATE_SETUP_MAX` excludes all of them.
    /// </summary>
    STATE_SETUP_MAX,
    /// <summary>
    /// This value is one more than `STATE_SETUP_MAX`, so it falls on the far side of any range test
    /// against `STATE_SETUP_MAX`.
    /// </summary>
    STATE_SETUP_PRELIMINARY_INSTRUCTIONS,
    STATE_REG_START,
    STATE_REG_REFUSAL,
    STATE_REG_EMAIL_OPTIONS,
    STATE_REG_COUNTRY_AND_POSTAL_CODE,
    STATE_REG_USAGE_DATA_OPT_IN,
    STATE_REG_USAGE_DATA_OPT_IN_REMINDER,
    STATE_REG_SEND_DATA,
    STATE_REG_COMPLETE,
    STATE_REG_POST_COMPLETE,
    STATE_REG_ERROR,
    STATE_REG_ALREADY_REGISTERED,
    STATE_REG_ANON_SEND_DATA,
    STATE_REG_USAGE_DATA_START,
    STATE_REG_EXISTING_REGISTERED_HH
  }

    /// <summary>
    /// The enum is cast to int for the native call, so `REGISTER_SOFTWARE_MODE` sends 0 and
    /// `REGISTER_PRODUCT_MODE` sends 1.
    /// </summary>
    public virtual void setRegistrationMode(SCISetupWizard.RegistrationMode regMode) {
      sclibPINVOKE.SCISetupWizard_setRegistrationMode(swigCPtr, (int)regMode);
    }

    /// <summary>
    /// The native int is cast to the enum of the `SCIDevice` class, not to this class's
    /// `SetupDeviceType`. The two enums should not be mixed.
    /// </summary>
    public virtual SCIDevice.DeviceModel getDeviceModelFound() {
      SCIDevice.DeviceModel ret = (SCIDevice.DeviceModel)sclibPINVOKE.SCISetupWizard_getDeviceModelFound(swigCPtr);
      return ret;
    }

    public virtual void setSubChooseRoom(bool bChooseNow) {
      sclibPINVOKE.SCISetupWizard_setSubChooseRoom(swigCPtr, bChooseNow);
    }

    /// <summary>
    /// Takes the same pair of strings as `setRequestedSubMaster` and uses the same
    /// pending-exception check. It calls a different native entry point.
    /// </summary>
    public virtual void setSubMaster(string sMasterID, string sMasterName) {
      sclibPINVOKE.SCISetupWizard_setSubMaster(swigCPtr, sMasterID, sMasterName);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The index is forwarded unchecked. Its valid range is decided only on the native side, and
    /// `getSubSpeakerSizeIndex` reads it back.
    /// </summary>
    public virtual void setSubSpeakerSizeIndex(int lSpeakerIndex) {
      sclibPINVOKE.SCISetupWizard_setSubSpeakerSizeIndex(swigCPtr, lSpeakerIndex);
    }

    public virtual int getSubSpeakerSizeIndex() {
      int ret = sclibPINVOKE.SCISetupWizard_getSubSpeakerSizeIndex(swigCPtr);
      return ret;
    }

    public virtual void setSubRemove(bool bRemove) {
      sclibPINVOKE.SCISetupWizard_setSubRemove(swigCPtr, bRemove);
    }

    public virtual void setSubPhaseBIsLouder(bool bIsLouder) {
      sclibPINVOKE.SCISetupWizard_setSubPhaseBIsLouder(swigCPtr, bIsLouder);
    }

    /// <summary>
    /// Returns a new owning `SCIStringInput` wrapper, or null when the native side returns a zero
    /// pointer.
    /// </summary>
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

    /// <summary>
    /// String setters in the registration group use the pending-exception check. The boolean
    /// setters near them do not.
    /// </summary>
    public virtual void setUserCountryCode(string sCountryCode) {
      sclibPINVOKE.SCISetupWizard_setUserCountryCode(swigCPtr, sCountryCode);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual string getUserCountryCode() {
      string ret = sclibPINVOKE.SCISetupWizard_getUserCountryCode(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Follows the same pattern as `setUserCountryCode`: the native call runs, then any recorded
    /// exception is rethrown.
    /// </summary>
    public virtual void setUserPostalCode(string sPostalCode) {
      sclibPINVOKE.SCISetupWizard_setUserPostalCode(swigCPtr, sPostalCode);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual string getUserPostalCode() {
      string ret = sclibPINVOKE.SCISetupWizard_getUserPostalCode(swigCPtr);
      return ret;
    }

    /// <summary>
    /// The input returned depends on the country code passed in, which need not match the one
    /// stored through `setUserCountryCode`.
    /// </summary>
    public virtual SCIStringInput getUserPostalCodeInput(string sCountryCode) {
      IntPtr cPtr = sclibPINVOKE.SCISetupWizard_getUserPostalCodeInput(swigCPtr, sCountryCode);
      // The wrapper is built before the exception check. When a native exception is pending, the
      // method throws and the caller never receives this wrapper.
      SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Values 0 and 1 in declaration order. `setRegistrationMode` passes them to native code as
    /// those integers.
    /// </summary>
    public enum RegistrationMode {
      REGISTER_SOFTWARE_MODE,
      REGISTER_PRODUCT_MODE
    }

}

}
