/*
 * Exposes a native music-service setup wizard to managed code as a subclass of SCIWizard, with
 * every member forwarding through sclibPINVOKE using the stored native handle. Callers read texts,
 * logo data and input objects from the native side. They write back choices such as whether an
 * account exists, agreement to terms, usage sharing, trial merging and the selected service
 * descriptor, and read the working text, the result text and isResultSuccess. Lifetime is split:
 * the base class receives the upcast pointer, the ownership flag and the destructor delegate,
 * while this class keeps its own pointer for the wizard-specific calls. The nested enums name the
 * integer ids exchanged with the native code.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIMusicServiceWizard : SCIWizard {
  /// <summary>
  /// Native pointer of the derived object, held in a HandleRef so this wrapper stays reachable
  /// until each native call that uses it returns; it can differ from the upcast pointer given to
  /// the base class.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Supplies delete_SCIMusicServiceWizard as the destructor delegate, which the base class
  /// receives together with cMemoryOwn.
  /// </summary>
  internal SCIMusicServiceWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIMusicServiceWizard) {
  }

  /// <summary>
  /// SCIMusicServiceWizard_SWIGUpcast turns cPtr into the pointer of its SCIWizard part for the
  /// base constructor, while the unconverted cPtr is stored below for this class's own calls, so
  /// each side gets the pointer that matches its type.
  /// </summary>
  internal SCIMusicServiceWizard(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMusicServiceWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives a zero handle for a null wrapper, so a caller can marshal a null native pointer without
  /// its own null check.
  /// </summary>
  internal static HandleRef getCPtr(SCIMusicServiceWizard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer only marks the native object for release through the base class and calls no
  /// native function itself.
  /// </summary>
  ~SCIMusicServiceWizard() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The enum crosses as its underlying int, and getSelection casts the returned int back; a native
  /// value with no matching member still casts without error and comes back as an unnamed enum
  /// value.
  /// </summary>
  public override void setSelection(SCIWizard.WizInputSelection inputSelected) {
    sclibPINVOKE.SCIMusicServiceWizard_setSelection(swigCPtr, (int)inputSelected);
  }

  public override SCIWizard.WizInputSelection getSelection() {
    SCIWizard.WizInputSelection ret = (SCIWizard.WizInputSelection)sclibPINVOKE.SCIMusicServiceWizard_getSelection(swigCPtr);
    return ret;
  }

  public virtual void setRemovePromotedChoice(bool bRemove) {
    sclibPINVOKE.SCIMusicServiceWizard_setRemovePromotedChoice(swigCPtr, bRemove);
  }

  public virtual bool getRemovePromotedChoice() {
    bool ret = sclibPINVOKE.SCIMusicServiceWizard_getRemovePromotedChoice(swigCPtr);
    return ret;
  }

  public virtual string getServiceName() {
    string ret = sclibPINVOKE.SCIMusicServiceWizard_getServiceName(swigCPtr);
    return ret;
  }

  public virtual string getServiceBlurb() {
    string ret = sclibPINVOKE.SCIMusicServiceWizard_getServiceBlurb(swigCPtr);
    return ret;
  }

  public virtual string getServiceLogoUri() {
    string ret = sclibPINVOKE.SCIMusicServiceWizard_getServiceLogoUri(swigCPtr);
    return ret;
  }

  public virtual SCIBrowseItem.SCAlbumArtType getServiceLogoType() {
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIMusicServiceWizard_getServiceLogoType(swigCPtr);
    return ret;
  }

  public virtual string getNewChoiceTitle() {
    string ret = sclibPINVOKE.SCIMusicServiceWizard_getNewChoiceTitle(swigCPtr);
    return ret;
  }

  public virtual string getHasAccountChoiceTitle() {
    string ret = sclibPINVOKE.SCIMusicServiceWizard_getHasAccountChoiceTitle(swigCPtr);
    return ret;
  }

  public virtual void setHasAccountChoice(bool bHasAccount) {
    sclibPINVOKE.SCIMusicServiceWizard_setHasAccountChoice(swigCPtr, bHasAccount);
  }

  public virtual bool getHasAccountChoice() {
    bool ret = sclibPINVOKE.SCIMusicServiceWizard_getHasAccountChoice(swigCPtr);
    return ret;
  }

  public virtual string getTermsText() {
    string ret = sclibPINVOKE.SCIMusicServiceWizard_getTermsText(swigCPtr);
    return ret;
  }

  public virtual void setAgreeToTerms(bool bAgree) {
    sclibPINVOKE.SCIMusicServiceWizard_setAgreeToTerms(swigCPtr, bAgree);
  }

  public virtual bool getAgreeToTerms() {
    bool ret = sclibPINVOKE.SCIMusicServiceWizard_getAgreeToTerms(swigCPtr);
    return ret;
  }

  public virtual string getAccountNeededText() {
    string ret = sclibPINVOKE.SCIMusicServiceWizard_getAccountNeededText(swigCPtr);
    return ret;
  }

  public virtual string getAccountNeededUri() {
    string ret = sclibPINVOKE.SCIMusicServiceWizard_getAccountNeededUri(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native side gives null; otherwise each call wraps the pointer in a new
  /// SCIStringInput with ownership set to true, so that wrapper is responsible for releasing it.
  /// The password and nickname inputs and getAvailableServiceDescriptors follow the same pattern.
  /// </summary>
  public virtual SCIStringInput getLoginInput() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceWizard_getLoginInput(swigCPtr);
    SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
    return ret;
  }

  public virtual SCIStringInput getPasswordInput() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceWizard_getPasswordInput(swigCPtr);
    SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
    return ret;
  }

  public virtual SCIStringInput getNicknameInput() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceWizard_getNicknameInput(swigCPtr);
    SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
    return ret;
  }

  public virtual string getWorkingText() {
    string ret = sclibPINVOKE.SCIMusicServiceWizard_getWorkingText(swigCPtr);
    return ret;
  }

  public virtual string getResultText() {
    string ret = sclibPINVOKE.SCIMusicServiceWizard_getResultText(swigCPtr);
    return ret;
  }

  public virtual bool isResultSuccess() {
    bool ret = sclibPINVOKE.SCIMusicServiceWizard_isResultSuccess(swigCPtr);
    return ret;
  }

  public virtual SCIEnumerator getAvailableServiceDescriptors() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceWizard_getAvailableServiceDescriptors(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual void setServiceDescriptorID(string sServiceDescriptorID) {
    sclibPINVOKE.SCIMusicServiceWizard_setServiceDescriptorID(swigCPtr, sServiceDescriptorID);
    // An error raised while marshaling the string or during the native call is stored as a pending
    // exception instead of being thrown across the native boundary, so it is rethrown here once
    // control is back in managed code.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool getShareUsage() {
    bool ret = sclibPINVOKE.SCIMusicServiceWizard_getShareUsage(swigCPtr);
    return ret;
  }

  public virtual void setShareUsage(bool bDoShare) {
    sclibPINVOKE.SCIMusicServiceWizard_setShareUsage(swigCPtr, bDoShare);
  }

  /// <summary>
  /// MSWIZ_STRID_MAX equals the number of ids before it (0 through 8, nine in all), so it can bound
  /// an array or loop over them.
  /// </summary>
  public enum MSWizStringID {
    MSWIZ_STRID_TITLE_1 = 0,
    MSWIZ_STRID_BODY = 1,
    MSWIZ_STRID_BODY_1 = 2,
    MSWIZ_STRID_BODY_2 = 3,
    MSWIZ_STRID_BODY_3 = 4,
    MSWIZ_STRID_BODY_4 = 5,
    MSWIZ_STRID_INPUT_1 = 6,
    MSWIZ_STRID_INPUT_2 = 7,
    MSWIZ_STRID_INSTRUCTIONS = 8,
    MSWIZ_STRID_MAX = 9
  }

  /// <summary>
  /// STATE_MUSICSERVICE_UNKNOWN is -1, outside the 0-based range that the explicitly numbered
  /// states cover up to STATE_MUSICSERVICE_MAX.
  /// </summary>
  public enum MusicServiceWizardState {
    STATE_MUSICSERVICE_UNKNOWN = -1,
    STATE_MUSICSERVICE_INIT = 0,
    STATE_MUSICSERVICE_COMPLETE = 1,
    STATE_MUSICSERVICE_LIST = 2,
    STATE_MUSICSERVICE_LIST_WAITING = 3,
    STATE_MUSICSERVICE_GET_SHARE_USAGE = 4,
    STATE_MUSICSERVICE_SET_SHARE_USAGE = 5,
    STATE_MUSICSERVICE_PROMOTED_INTRO = 6,
    STATE_MUSICSERVICE_INTRO = 7,
    STATE_MUSICSERVICE_ACCOUNTNEEDED = 8,
    STATE_MUSICSERVICE_LOGINPASSWORD = 9,
    STATE_MUSICSERVICE_PASSWORD = 10,
    STATE_MUSICSERVICE_WORKING = 11,
    STATE_MUSICSERVICE_RESULT_ERROR = 12,
    STATE_MUSICSERVICE_RESULT_NICKNAME_ERROR = 13,
    STATE_MUSICSERVICE_RESULT = 14,
    STATE_MUSICSERVICE_SET_NICKNAME = 15,
    STATE_MUSICSERVICE_MULTIPLE_ACCOUNTS_ADDED = 16,
    STATE_MUSICSERVICE_GET_LINK_CODE = 17,
    STATE_MUSICSERVICE_LINK_CODE = 18,
    STATE_MUSICSERVICE_LAUNCH_APP_LINK = 19,
    STATE_MUSICSERVICE_CALLTOACTION_APP_LINK = 20,
    STATE_MUSICSERVICE_GET_APP_LINK_RETRY = 21,
    STATE_MUSICSERVICE_LOAD_MS_INFO = 22,
    STATE_MUSICSERVICE_MAX = 23,
    /// <summary>
    /// The members after STATE_MUSICSERVICE_MAX have no explicit value, so C# numbers them on from
    /// 23: GET_AUDIBLE_DATA is 24, TERMS 25, SUBSCRIBEINTRO 26 and MERGE 27, all above MAX.
    /// </summary>
    STATE_MUSICSERVICE_GET_AUDIBLE_DATA,
    STATE_MUSICSERVICE_TERMS,
    STATE_MUSICSERVICE_SUBSCRIBEINTRO,
    STATE_MUSICSERVICE_MERGE
  }

  public virtual string getServiceSubscribeText() {
    string ret = sclibPINVOKE.SCIMusicServiceWizard_getServiceSubscribeText(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes the flag straight to the native wizard; unlike most flags here, this file has no
  /// matching getter for it.
  /// </summary>
  public virtual void setMergeFromTrial(bool bDoMerge) {
    sclibPINVOKE.SCIMusicServiceWizard_setMergeFromTrial(swigCPtr, bDoMerge);
  }

  public virtual bool getShowLinkCode() {
    bool ret = sclibPINVOKE.SCIMusicServiceWizard_getShowLinkCode(swigCPtr);
    return ret;
  }

}

}
