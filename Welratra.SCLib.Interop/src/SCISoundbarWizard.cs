/*
 * Exposes a native soundbar setup wizard to managed code. Enums name its components, distances,
 * learnable remote buttons, string IDs, modes and states, and every enum crosses to the native
 * side as a plain int, so member order fixes the numbers sent and received. Each method passes
 * swigCPtr plus its arguments to one native function. Getters cast the returned int back to an
 * enum without range checks, and setters return nothing. Ownership of the native object follows
 * cMemoryOwn through the base class.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public partial class SCISoundbarWizard : SCIWizard {
  private HandleRef swigCPtr;

  /// <summary>
  /// Sent as an int by isComponentAttached, setComponentToAttach and setComponentDistance, and
  /// returned by currentlyAttaching, so SOUNDBAR_COMP_SOUNDBAR is 0 and
  /// SOUNDBAR_COMP_RIGHT_SURROUND is 3.
  /// </summary>
  public enum SoundbarComponent
  {
    SOUNDBAR_COMP_SOUNDBAR,
    SOUNDBAR_COMP_SUB,
    SOUNDBAR_COMP_LEFT_SURROUND,
    SOUNDBAR_COMP_RIGHT_SURROUND
  }
  public enum SoundbarDistance
  {
    SOUNDBAR_DISTANCE_DEFAULT,
    SOUNDBAR_DISTANCE_CLOSE,
    SOUNDBAR_DISTANCE_ADJACENT
  }

  /// <summary>
  /// Numbering starts at -1, so LEARN_BUTTON_VOLUP is 0, LEARN_BUTTON_MUTE is 2 and
  /// LEARN_BUTTON_MAX is 3, the count of real buttons.
  /// </summary>
  public enum SoundbarRemoteButton
  {
    LEARN_BUTTON_INVALID = -1,
    LEARN_BUTTON_VOLUP,
    LEARN_BUTTON_VOLDOWN,
    LEARN_BUTTON_MUTE,
    LEARN_BUTTON_MAX
  }
    
  public enum SoundbarWizStringID {
    SOUNDBAR_STRID_TITLE_1,
    SOUNDBAR_STRID_BODY,
    SOUNDBAR_STRID_BODY_1,
    SOUNDBAR_STRID_BODY_2,
    SOUNDBAR_STRID_BODY_3,
    SOUNDBAR_STRID_BODY_4,
    SOUNDBAR_STRID_BODY_5,
    SOUNDBAR_STRID_INPUT_1,
    SOUNDBAR_STRID_INPUT_2,
    SOUNDBAR_STRID_INPUT_3,
    SOUNDBAR_STRID_INPUT_4,
    SOUNDBAR_STRID_TITLE_2,
    SOUNDBAR_STRID_BODY_ALT_1,
    SOUNDBAR_STRID_INPUT_ALT_1,
    SOUNDBAR_STRID_INPUT_ALT_2,
    SOUNDBAR_STRID_WIZARD_INSTRUCTIONS,
    SOUNDBAR_STRID_IMG_LABEL_1,
    SOUNDBAR_STRID_IMG_LABEL_2,

    /// <summary>
    /// Equals 18, the number of string IDs above it, since numbering starts at 0.
    /// </summary>
    SOUNDBAR_STRID_MAX
  }
  public enum SoundbarWizardMode
  {
    MODE_FULL_SETUP,
    MODE_SUB_SETUP,
    MODE_SURROUND_SETUP,
    MODE_AUDIO_CALIBRATION,
    MODE_REMOTE_SETUP,
    MODE_SATELLITE_ATTACH
  }

  /// <summary>
  /// STATE_SOUNDBAR_UNKNOWN is -1, so STATE_SOUNDBAR_INIT is 0 and every later state counts up by
  /// one; inserting a member shifts the value of every state after it.
  /// </summary>
  public enum SoundbarWizardState {
    STATE_SOUNDBAR_UNKNOWN = -1,    //  -1
    STATE_SOUNDBAR_INIT,
    STATE_SOUNDBAR_COMPLETE,
    STATE_SOUNDBAR_TV_OFF,
    STATE_SOUNDBAR_CONFIGURE_SUB,
    STATE_SOUNDBAR_SURROUND_CONFIGURE,
    STATE_SOUNDBAR_OTHER_COMPONENTS,
    STATE_SOUNDBAR_SUB_POWER,
    STATE_SOUNDBAR_SUB_WAITING,
    STATE_SOUNDBAR_SUB_CONNECTING,
    STATE_SOUNDBAR_SUB_NOTASUB_NEW,
    STATE_SOUNDBAR_SUB_NOTASUB_EXISTING,
    STATE_SOUNDBAR_SUB_CONNECTOK,
    STATE_SOUNDBAR_SUB_STILLADD,
    STATE_SOUNDBAR_SUB_NOSUB,
    STATE_SOUNDBAR_SUB_ERROR,
    STATE_SOUNDBAR_SURROUND_PLACE,
    STATE_SOUNDBAR_SURROUND_WAITING,
    STATE_SOUNDBAR_SURROUND_CONNECTING,
    STATE_SOUNDBAR_SURROUND_NOT_COMPATIBLE,
    STATE_SOUNDBAR_SURROUND_CONNECTOK,
    STATE_SOUNDBAR_SURROUND_EXISTING,
    STATE_SOUNDBAR_SURROUND_STILLADD,
    STATE_SOUNDBAR_DELAYED_BONDING,
    STATE_SOUNDBAR_DELAYED_BONDING_ERROR,
    STATE_SOUNDBAR_SURROUND_NOSURROUND,
    STATE_SOUNDBAR_SURROUND_ERROR,
    STATE_SOUNDBAR_UPDATE_DEVICES,
    STATE_SOUNDBAR_CALIBRATION_PREP,
    STATE_SOUNDBAR_CALIBRATION_PREP2,
    STATE_SOUNDBAR_SUB_CALIB_INIT,
    STATE_SOUNDBAR_SUB_PHASE,
    STATE_SOUNDBAR_SUB_LEVEL,
    STATE_SOUNDBAR_SURROUND_CALIBRATION,
    STATE_SOUNDBAR_CALIBRATION_DONE,
    STATE_SOUNDBAR_TV_INTRO,
    STATE_SOUNDBAR_TV_PREP,
    STATE_SOUNDBAR_TV_DETECT,
    STATE_SOUNDBAR_NOTVSIGNAL_ERR,
    STATE_SOUNDBAR_NOTVSIGNAL_CONTINUE,
    STATE_SOUNDBAR_SPDIF_SIGNAL,
    STATE_SOUNDBAR_TURN_AUTOPLAY_ON,
    STATE_SOUNDBAR_TV_SPEAKERS,
    STATE_SOUNDBAR_SPEAKER_CHECK,
    STATE_SOUNDBAR_SPEAKER_PLAY,
    STATE_SOUNDBAR_TV_REMOTE,
    STATE_SOUNDBAR_TV_ZEROVOL,
    STATE_SOUNDBAR_TV_REMOTE_ALT,
    STATE_SOUNDBAR_TV_REMOTE_ONE_LEARN,
    STATE_SOUNDBAR_TV_REMOTE_KNOWN_REMOTE,
    STATE_SOUNDBAR_TV_REMOTE_HEARD,
    STATE_SOUNDBAR_TV_REMOTE_TIMEOUT,
    STATE_SOUNDBAR_TV_REMOTE_LEARN_NEW_BUTTON,
    STATE_SOUNDBAR_TV_REMOTE_BUTTON_HEARD,
    STATE_SOUNDBAR_TV_NEW_REMOTE_DONE,
    STATE_SOUNDBAR_TV_NAG_INTRO,
    STATE_SOUNDBAR_TV_NAG_MESSAGE,
    STATE_SOUNDBAR_TV_NAG_VOLUME,
    STATE_SOUNDBAR_REMOTE_ENTRY,
    STATE_SOUNDBAR_REPLACE_REMOTE,
    STATE_SOUNDBAR_PARTIAL_SURROUND,
    STATE_SOUNDBAR_REMOVE_SURROUND_INTRO,
    STATE_SOUNDBAR_REMOVE_SURROUND,
    STATE_SOUNDBAR_REMOVE_SURROUND_RESULT,
    STATE_SOUNDBAR_SURROUND_MATCH,
    STATE_SOUNDBAR_SURROUND_CHOOSE_SIDE,
    STATE_SOUNDBAR_ADD_SURROUND_PREP,
    STATE_SOUNDBAR_SURROUND_UNUSED_PLAYER,
    STATE_SOUNDBAR_UPDATE_ERROR,
    STATE_SOUNDBAR_INSECURE_PLAYER,
    STATE_SOUNDBAR_EXTENDER_PROBLEM,
    STATE_SOUNDBAR_TYPE,
    /// <summary>
    /// Holds the count of real states, one past STATE_SOUNDBAR_TYPE.
    /// </summary>
    STATE_SOUNDBAR_MAX
  }

  internal SCISoundbarWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCISoundbarWizard) {
  }

  /// <summary>
  /// The base gets the pointer upcast to the native wizard base, and swigCPtr keeps the pointer as
  /// passed, which is the one every method below sends.
  /// </summary>
  internal SCISoundbarWizard(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISoundbarWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SCISoundbarWizard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISoundbarWizard() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SoundbarWizardMode getMode() {
    // The int is cast directly; a value outside the enum still becomes a SoundbarWizardMode
    // without any error.
    SoundbarWizardMode ret = (SoundbarWizardMode)sclibPINVOKE.SCISoundbarWizard_getMode(swigCPtr);
    return ret;
  }

  public virtual SoundbarRemoteButton getCurrentRemoteButton() {
    // A native -1 maps to LEARN_BUTTON_INVALID.
    SoundbarRemoteButton ret = (SoundbarRemoteButton)sclibPINVOKE.SCISoundbarWizard_getCurrentRemoteButton(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Overrides the base wizard so the selection goes to the soundbar-specific native function; the
  /// enum is sent as its int value.
  /// </summary>
  public override void setSelection(SCIWizard.WizInputSelection inputSelected) {
    sclibPINVOKE.SCISoundbarWizard_setSelection(swigCPtr, (int)inputSelected);
  }

  public override SCIWizard.WizInputSelection getSelection() {
    SCIWizard.WizInputSelection ret = (SCIWizard.WizInputSelection)sclibPINVOKE.SCISoundbarWizard_getSelection(swigCPtr);
    return ret;
  }

  public virtual void setSoundbarSubSetup(bool bYes) {
    sclibPINVOKE.SCISoundbarWizard_setSoundbarSubSetup(swigCPtr, bYes);
  }

  public virtual SCIDevice.DeviceModel getSoundbarSurroundSetup() {
    // The result is read as an SCIDevice.DeviceModel value, not as a SoundbarComponent.
    SCIDevice.DeviceModel ret = (SCIDevice.DeviceModel)sclibPINVOKE.SCISoundbarWizard_getSoundbarSurroundSetup(swigCPtr);
    return ret;
  }

  public virtual void setTryTVSignalDetectionAgain(bool bYes) {
    sclibPINVOKE.SCISoundbarWizard_setTryTVSignalDetectionAgain(swigCPtr, bYes);
  }

  public virtual void setTryRemoteListeningAgain(bool bYes) {
    sclibPINVOKE.SCISoundbarWizard_setTryRemoteListeningAgain(swigCPtr, bYes);
  }

  public virtual void setTVBuiltInDisabled(bool bYes) {
    sclibPINVOKE.SCISoundbarWizard_setTVBuiltInDisabled(swigCPtr, bYes);
  }

  public virtual void setInputSelected(bool bSelectedInput1) {
    sclibPINVOKE.SCISoundbarWizard_setInputSelected(swigCPtr, bSelectedInput1);
  }

  public virtual SCISubCalibrator getSubCalibrator() {
    // A zero pointer from native gives null; otherwise a new wrapper is built on each call with
    // ownership set to true, so that wrapper is marked as owning the native calibrator.
    IntPtr cPtr = sclibPINVOKE.SCISoundbarWizard_getSubCalibrator(swigCPtr);
    SCISubCalibrator ret = (cPtr == IntPtr.Zero) ? null : new SCISubCalibrator(cPtr, true);
    return ret;
  }

  public virtual void setSubPhaseBIsLouder(bool bIsLouder) {
    sclibPINVOKE.SCISoundbarWizard_setSubPhaseBIsLouder(swigCPtr, bIsLouder);
  }

  public virtual bool completedSuccessfully() {
    bool ret = sclibPINVOKE.SCISoundbarWizard_completedSuccessfully(swigCPtr);
    return ret;
  }

  public virtual bool isComponentAttached(SCISoundbarWizard.SoundbarComponent comp) {
    // The component goes as its int, for example SOUNDBAR_COMP_LEFT_SURROUND as 2.
    bool ret = sclibPINVOKE.SCISoundbarWizard_isComponentAttached(swigCPtr, (int)comp);
    return ret;
  }

  public virtual SoundbarComponent currentlyAttaching() {
    SoundbarComponent ret = (SoundbarComponent)sclibPINVOKE.SCISoundbarWizard_currentlyAttaching(swigCPtr);
    return ret;
  }

  public virtual void setComponentToAttach(SCISoundbarWizard.SoundbarComponent comp) {
    sclibPINVOKE.SCISoundbarWizard_setComponentToAttach(swigCPtr, (int)comp);
  }

  /// <summary>
  /// Both enums are passed as ints, so SOUNDBAR_COMP_SUB with SOUNDBAR_DISTANCE_CLOSE sends 1 and
  /// 1.
  /// </summary>
  public virtual void setComponentDistance(SCISoundbarWizard.SoundbarComponent comp, SCISoundbarWizard.SoundbarDistance dist) {
    sclibPINVOKE.SCISoundbarWizard_setComponentDistance(swigCPtr, (int)comp, (int)dist);
  }

}

}
