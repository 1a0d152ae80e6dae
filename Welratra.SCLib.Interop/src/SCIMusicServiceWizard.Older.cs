/*
 * Wraps a native music-service wizard so managed code can drive it. Each method forwards to one
 * native entry point through the stored handle and returns the native result: strings and bools
 * pass through unchanged, ints are cast to enums, and object pointers become owning wrappers or
 * null. The class extends SCIWizard, so state, navigation and cancel calls come from the base.
 * This class adds the service-specific texts, account and terms choices, login inputs and
 * share-usage flag. The wrapper and each of its bases keep their own pointer to the same native
 * object, and finalization is handed to the shared base logic.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIMusicServiceWizard : SCIWizard {
  /// <summary>
  /// Raw pointer to this class's view of the native object. The base classes receive the upcast
  /// pointer instead, so this handle is the one used for the SCIMusicServiceWizard entry points.
  /// HandleRef keeps this wrapper reachable until each P/Invoke call returns.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Supplies this type's native delete function as the destructor, so the base can free the right
  /// native object when cMemoryOwn is true.
  /// </summary>
  internal SCIMusicServiceWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIMusicServiceWizard)) {
  }

  /// <summary>
  /// The base is given the pointer converted by the native upcast helper, while the unconverted
  /// cPtr is kept here for this class's own calls.
  /// </summary>
  internal SCIMusicServiceWizard(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMusicServiceWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMusicServiceWizard obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of the
    // call failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIMusicServiceWizard() {
    // Finalization only calls MarkObjectToBeFreed, which here just forwards to the base
    // implementation.
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Values are implicit: TITLE_1 is 0 and each following name is one higher, so INSTRUCTIONS is 8
  /// and MAX is 9.
  /// </summary>
  public enum MSWizStringID {
    MSWIZ_STRID_TITLE_1,
    MSWIZ_STRID_BODY,
    MSWIZ_STRID_BODY_1,
    MSWIZ_STRID_BODY_2,
    MSWIZ_STRID_BODY_3,
    MSWIZ_STRID_BODY_4,
    MSWIZ_STRID_INPUT_1,
    MSWIZ_STRID_INPUT_2,
    MSWIZ_STRID_INSTRUCTIONS,
    MSWIZ_STRID_MAX
  }
  /// <summary>
  /// UNKNOWN is set to -1, so INIT starts at 0 and COMPLETE is 1. The remaining names count up from
  /// there, giving LINK_CODE 16 and MAX 17. The base getState returns a plain int that can be
  /// compared with these values after a cast.
  /// </summary>
  public enum MusicServiceWizardState {
    STATE_MUSICSERVICE_UNKNOWN = -1,
    STATE_MUSICSERVICE_INIT,
    STATE_MUSICSERVICE_COMPLETE,
    STATE_MUSICSERVICE_GET_AUDIBLE_DATA,
    STATE_MUSICSERVICE_LIST,
    STATE_MUSICSERVICE_GET_SHARE_USAGE,
    STATE_MUSICSERVICE_SET_SHARE_USAGE,
    STATE_MUSICSERVICE_INTRO,
    STATE_MUSICSERVICE_TERMS,
    STATE_MUSICSERVICE_ACCOUNTNEEDED,
    STATE_MUSICSERVICE_LOGINPASSWORD,
    STATE_MUSICSERVICE_PASSWORD,
    STATE_MUSICSERVICE_WORKING,
    STATE_MUSICSERVICE_RESULT,
    STATE_MUSICSERVICE_SUBSCRIBEINTRO,
    STATE_MUSICSERVICE_MERGE,
    STATE_MUSICSERVICE_GET_LINK_CODE,
    STATE_MUSICSERVICE_LINK_CODE,
    STATE_MUSICSERVICE_MAX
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
    // The native int is cast straight to the enum. C# does not range-check the cast, so an
    // unlisted number yields an unnamed enum value rather than an error.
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

  public virtual SCIStringInput getLoginInput() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceWizard_getLoginInput(swigCPtr);
    // A zero pointer becomes null. Otherwise the new wrapper is created with cMemoryOwn true,
    // making it the owner of the returned native input object.
    SCIStringInput ret = (cPtr == System.IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
    return ret;
  }

  public virtual SCIStringInput getPasswordInput() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceWizard_getPasswordInput(swigCPtr);
    // Same null mapping and ownership as getLoginInput.
    SCIStringInput ret = (cPtr == System.IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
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

  public virtual string getServiceSubscribeText() {
    string ret = sclibPINVOKE.SCIMusicServiceWizard_getServiceSubscribeText(swigCPtr);
    return ret;
  }

  public virtual void setMergeFromTrial(bool bDoMerge) {
    sclibPINVOKE.SCIMusicServiceWizard_setMergeFromTrial(swigCPtr, bDoMerge);
  }

  public virtual bool getShowLinkCode() {
    bool ret = sclibPINVOKE.SCIMusicServiceWizard_getShowLinkCode(swigCPtr);
    return ret;
  }

  public virtual SCIEnumerator getAvailableServiceDescriptors() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceWizard_getAvailableServiceDescriptors(swigCPtr);
    // Null when native code returns no enumerator; otherwise the returned wrapper owns the native
    // enumerator.
    SCIEnumerator ret = (cPtr == System.IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual void setServiceDescriptorID(string sServiceDescriptorID) {
    sclibPINVOKE.SCIMusicServiceWizard_setServiceDescriptorID(swigCPtr, sServiceDescriptorID);
    // setServiceDescriptorID is the only method here that takes a string, and the only one that
    // checks for a pending native exception. If the native call left one, it is retrieved and
    // thrown here so the failure surfaces in managed code instead of being lost.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No value is cached on the managed side, so each read asks native code and reflects the last
  /// setShareUsage call made there.
  /// </summary>
  public virtual bool getShareUsage() {
    bool ret = sclibPINVOKE.SCIMusicServiceWizard_getShareUsage(swigCPtr);
    return ret;
  }

  public virtual void setShareUsage(bool bDoShare) {
    sclibPINVOKE.SCIMusicServiceWizard_setShareUsage(swigCPtr, bDoShare);
  }

}

}
