/*
 * Wraps the native library's top-level object, from which the household, music server, version
 * data, device resource lists and localized URLs and text are reached. Each method passes swigCPtr
 * to a native entry point. Object results come back as raw pointers, which are wrapped in the
 * matching managed class, or become null when the pointer is zero. The methods with a string
 * argument, and only those, rethrow a native error recorded during the call. The integer ids at
 * the end are read from the native library when the class is first initialized.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;



public class SCILibrary : SCIObj {
  /// <summary>
  /// Pointer as this type, while the base class holds the upcast pointer; HandleRef keeps this
  /// wrapper from being collected while a native call that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Wraps an existing native pointer and passes delete_SCILibrary to the base class as the
  /// destructor.
  /// </summary>
  internal SCILibrary(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCILibrary)) {
  }

  internal SCILibrary(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILibrary_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILibrary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	return swigCPtr.Handle;
  }

  ~SCILibrary() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void SCLibUIThreadCallback() {
    sclibPINVOKE.SCILibrary_SCLibUIThreadCallback(swigCPtr);
  }

  /// <summary>
  /// Asks the native object for the interface named by sIfcID. A pending native error is thrown
  /// before any wrapper is built, and a zero pointer yields null. Otherwise
  /// instantiateWrapperObjForCPtrOfType picks the wrapper class from the same id.
  /// </summary>
  public override SCIObj queryInterface(string sIfcID) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_queryInterface(swigCPtr, sIfcID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    SCIObj ret = null;
    if (cPtr != IntPtr.Zero) {
       ret = sclibPINVOKE.instantiateWrapperObjForCPtrOfType(cPtr, sIfcID);
    }
    return ret;
  }

  public virtual SCIHousehold getHousehold() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getHousehold(swigCPtr);
    // Each call builds a new SCIHousehold wrapper with the ownership flag set, so two calls give
    // two distinct managed objects.
    SCIHousehold ret = (cPtr == IntPtr.Zero) ? null : new SCIHousehold(cPtr, true);
    return ret;
  }

  /// <summary>
  /// A null factory reaches native code as a zero pointer, through getCPtr.
  /// </summary>
  public virtual void setActionFactory(SCIActionFactory pFactory) {
    sclibPINVOKE.SCILibrary_setActionFactory(swigCPtr, SCIActionFactory.getCPtr(pFactory));
  }

  public virtual SCIActionContext createRunAsyncIOOperationAction(SCIOp pSCOp) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createRunAsyncIOOperationAction(swigCPtr, SCIOp.getCPtr(pSCOp));
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Passes the menu labels as the native pointer of pMenuLabels, or as zero if it is null.
  /// cancelItemIndex goes through unchanged, with no range check here. The result is wrapped with
  /// the ownership flag set, and a native error recorded during the call is rethrown after
  /// wrapping.
  /// </summary>
  public virtual SCIActionContext createDisplayMenuPopupAction(string sMenuTitle, SCIStringArray pMenuLabels, int cancelItemIndex, string sInstructions, bool bForceVerticalLayout) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createDisplayMenuPopupAction(swigCPtr, sMenuTitle, SCIStringArray.getCPtr(pMenuLabels), cancelItemIndex, sInstructions, bForceVerticalLayout);
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The timeout is a signed millisecond count passed straight through, and no value is rejected on
  /// the managed side.
  /// </summary>
  public virtual SCIActionContext createDisplayMessagePopupAction(string sMessage, int lTimeoutInMilliseconds) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createDisplayMessagePopupAction(swigCPtr, sMessage, lTimeoutInMilliseconds);
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setMusicServer(SCIMusicServer pServer) {
    sclibPINVOKE.SCILibrary_setMusicServer(swigCPtr, SCIMusicServer.getCPtr(pServer));
  }

  /// <summary>
  /// Returns a new SCIMusicServer wrapper, not the object given to setMusicServer, so a subclass
  /// instance set earlier does not come back as that subclass.
  /// </summary>
  public virtual SCIMusicServer getMusicServer() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getMusicServer(swigCPtr);
    SCIMusicServer ret = (cPtr == IntPtr.Zero) ? null : new SCIMusicServer(cPtr, true);
    return ret;
  }

  /// <summary>
  /// getSoftwareVersion and getSCLIBVersion both return new SCIVersion wrappers, or null when the
  /// native pointer is zero.
  /// </summary>
  public virtual SCIVersion getSoftwareVersion() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getSoftwareVersion(swigCPtr);
    SCIVersion ret = (cPtr == IntPtr.Zero) ? null : new SCIVersion(cPtr, true);
    return ret;
  }

  public virtual string getMarketingVersion() {
    string ret = sclibPINVOKE.SCILibrary_getMarketingVersion(swigCPtr);
    return ret;
  }

  public virtual SCIVersion getSCLIBVersion() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getSCLIBVersion(swigCPtr);
    SCIVersion ret = (cPtr == IntPtr.Zero) ? null : new SCIVersion(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The resource getters return a native enumerator wrapped in SCIEnumerator; this signature does
  /// not fix the element type.
  /// </summary>
  public virtual SCIEnumerator getRoomResources() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getRoomResources(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Takes a device id string, so unlike the other resource getters it also rethrows a native error
  /// recorded during the call.
  /// </summary>
  public virtual SCIEnumerator getRoomResourcesForDeviceNaming(string sDeviceID) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getRoomResourcesForDeviceNaming(swigCPtr, sDeviceID);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCRoomID getDefaultRoomIDForDeviceNaming() {
    // The native integer is cast straight to SCRoomID, and a value with no named member still
    // becomes that enum value.
    SCRoomID ret = (SCRoomID)sclibPINVOKE.SCILibrary_getDefaultRoomIDForDeviceNaming(swigCPtr);
    return ret;
  }

  public virtual SCIEnumerator getZoneBridgeResources() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getZoneBridgeResources(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual SCIEnumerator getZoneExtenderResources() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getZoneExtenderResources(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual SCIEnumerator getDockResources() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getDockResources(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual SCIEnumerator getAudioInputResources() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getAudioInputResources(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  /// <summary>
  /// These host and client strings are returned from native code on every call, and nothing is
  /// cached.
  /// </summary>
  public virtual string getClientOSVersion() {
    string ret = sclibPINVOKE.SCILibrary_getClientOSVersion(swigCPtr);
    return ret;
  }

  public virtual string getHostDeviceID() {
    string ret = sclibPINVOKE.SCILibrary_getHostDeviceID(swigCPtr);
    return ret;
  }

  public virtual string getHostMACAddress() {
    string ret = sclibPINVOKE.SCILibrary_getHostMACAddress(swigCPtr);
    return ret;
  }

  public virtual string getHostModel() {
    string ret = sclibPINVOKE.SCILibrary_getHostModel(swigCPtr);
    return ret;
  }

  public virtual SCIEnumerator getCountryList() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getCountryList(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual int getWelratraPlaylistMaxUTF8Length() {
    int ret = sclibPINVOKE.SCILibrary_getWelratraPlaylistMaxUTF8Length(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The id is passed to native code unchecked, and the managed side keeps no list of valid ids.
  /// </summary>
  public virtual string getRecommendedURL(int lURLId) {
    string ret = sclibPINVOKE.SCILibrary_getRecommendedURL(swigCPtr, lURLId);
    return ret;
  }

  public virtual string getRecommendedText(int lStrID) {
    string ret = sclibPINVOKE.SCILibrary_getRecommendedText(swigCPtr, lStrID);
    return ret;
  }
  
  /// <summary>
  /// Each id is read once from the native library during static initialization. These are readonly
  /// fields, not constants, so they cannot serve as switch case labels.
  /// </summary>
  public readonly static int SC_URL_HELP_SEARCHING = sclibPINVOKE.SCILibrary_SC_URL_HELP_SEARCHING_get();
  public readonly static int SC_URL_HELP_SETUP = sclibPINVOKE.SCILibrary_SC_URL_HELP_SETUP_get();
  public readonly static int SC_URL_HELP_FACTORY_RESET = sclibPINVOKE.SCILibrary_SC_URL_HELP_FACTORY_RESET_get();
  public readonly static int SC_URL_HELP_FIREWALL = sclibPINVOKE.SCILibrary_SC_URL_HELP_FIREWALL_get();
  public readonly static int SC_URL_WELRATRA_ACCOUNT = sclibPINVOKE.SCILibrary_SC_URL_WELRATRA_ACCOUNT_get();
  public readonly static int SC_URL_HELP_AUTOIP = sclibPINVOKE.SCILibrary_SC_URL_HELP_AUTOIP_get();
  public readonly static int SC_URL_HELP_WMPSHARING = sclibPINVOKE.SCILibrary_SC_URL_HELP_WMPSHARING_get();
  public readonly static int SC_URL_GETMUSIC = sclibPINVOKE.SCILibrary_SC_URL_GETMUSIC_get();
  public readonly static int SC_URL_PRIVACY = sclibPINVOKE.SCILibrary_SC_URL_PRIVACY_get();
  public readonly static int SC_URL_USAGE = sclibPINVOKE.SCILibrary_SC_URL_USAGE_get();
  public readonly static int SC_URL_SUPPORT = sclibPINVOKE.SCILibrary_SC_URL_SUPPORT_get();
  public readonly static int SC_URL_SHOP = sclibPINVOKE.SCILibrary_SC_URL_SHOP_get();
  public readonly static int SC_URL_SUPPORT_VER_LANG = sclibPINVOKE.SCILibrary_SC_URL_SUPPORT_VER_LANG_get();
  public readonly static int SC_URL_HELP_SONOSNET = sclibPINVOKE.SCILibrary_SC_URL_HELP_SONOSNET_get();
  /// <summary>
  /// These ids are fetched at the same point as those above, so a failure in any native getter here
  /// surfaces as a TypeInitializationException on first use of SCILibrary.
  /// </summary>
  public readonly static int SC_STRID_RESETCONTROLLER_PROMPT = sclibPINVOKE.SCILibrary_SC_STRID_RESETCONTROLLER_PROMPT_get();
  public readonly static int SC_STRID_RESETCONTROLLER_INSTRUCTIONS = sclibPINVOKE.SCILibrary_SC_STRID_RESETCONTROLLER_INSTRUCTIONS_get();
  public readonly static int SC_STRID_TOOLTIP_PLAYPAUSE = sclibPINVOKE.SCILibrary_SC_STRID_TOOLTIP_PLAYPAUSE_get();
  public readonly static int SC_STRID_TOOLTIP_PREVTRACK = sclibPINVOKE.SCILibrary_SC_STRID_TOOLTIP_PREVTRACK_get();
  public readonly static int SC_STRID_TOOLTIP_NEXTTRACK = sclibPINVOKE.SCILibrary_SC_STRID_TOOLTIP_NEXTTRACK_get();
  public readonly static int SC_STRID_TOOLTIP_SHUFFLE = sclibPINVOKE.SCILibrary_SC_STRID_TOOLTIP_SHUFFLE_get();
  public readonly static int SC_STRID_TOOLTIP_REPEAT = sclibPINVOKE.SCILibrary_SC_STRID_TOOLTIP_REPEAT_get();
  public readonly static int SC_STRID_TOOLTIP_CROSSFADE = sclibPINVOKE.SCILibrary_SC_STRID_TOOLTIP_CROSSFADE_get();
  public readonly static int SC_STRID_TOOLTIP_INFOVIEW = sclibPINVOKE.SCILibrary_SC_STRID_TOOLTIP_INFOVIEW_get();
  public readonly static int SC_STRID_TOOLTIP_SEEKTRACKPOSITION = sclibPINVOKE.SCILibrary_SC_STRID_TOOLTIP_SEEKTRACKPOSITION_get();
  public readonly static int SC_STRID_SETUPWIZ_USAGEDATAOPTIN_TITLE = sclibPINVOKE.SCILibrary_SC_STRID_SETUPWIZ_USAGEDATAOPTIN_TITLE_get();
  public readonly static int SC_STRID_SETUPWIZ_USAGEDATAOPTIN_BODY_1 = sclibPINVOKE.SCILibrary_SC_STRID_SETUPWIZ_USAGEDATAOPTIN_BODY_1_get();
  public readonly static int SC_STRID_SETUPWIZ_USAGEDATAOPTIN_BODY_2_OPTINURL_FMT = sclibPINVOKE.SCILibrary_SC_STRID_SETUPWIZ_USAGEDATAOPTIN_BODY_2_OPTINURL_FMT_get();
  public readonly static int SC_STRID_SETUPWIZ_USAGEDATAOPTIN_INPUT_1 = sclibPINVOKE.SCILibrary_SC_STRID_SETUPWIZ_USAGEDATAOPTIN_INPUT_1_get();
  public readonly static int SC_STRID_ALARMMUSIC = sclibPINVOKE.SCILibrary_SC_STRID_ALARMMUSIC_get();
}

}
