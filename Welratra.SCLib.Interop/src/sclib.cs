/*
 * Exposes a native library's free functions and global values to C# as static members, each
 * forwarding its arguments to the sclibPINVOKE entry point of the same name. Enum arguments are
 * cast to int before the call, and enum results are cast back from int. Most calls that return
 * native objects turn a zero pointer into null and otherwise wrap it, passing a flag that, by
 * SWIG's convention, says whether the wrapper owns the native object. Each call that takes a
 * string argument checks SWIGPendingException afterwards and rethrows what the native side
 * recorded; SCLibTerm takes the library object SCLibInit returned.
 */
using System;

namespace Welratra.SCLib.Interop {
public partial class sclib {
  /// <summary>
  /// Each read fetches the pointer again and builds a new wrapper with the ownership flag false, so
  /// two reads give distinct managed objects for one native value and reference equality between
  /// them fails.
  /// </summary>
  public static SCImageResource SCImageResourceNone {
    get {
      IntPtr cPtr = sclibPINVOKE.SCImageResourceNone_get();
      return (cPtr == IntPtr.Zero) ? null : new SCImageResource(cPtr, false);
    }
  }

  /// <summary>
  /// Only an enum crosses the boundary here, so, like the other enum-only calls, this skips the
  /// pending-exception check.
  /// </summary>
  public static string SCLibGetFixedSCUri(SCFixedSCUriID id) {
    return sclibPINVOKE.SCLibGetFixedSCUri((int)id);
  }

  public static string SCLibGetFixedSCUriTitle(SCFixedSCUriID id) {
    return sclibPINVOKE.SCLibGetFixedSCUriTitle((int)id);
  }

  /// <summary>
  /// The native result is stored first and the pending check comes second, so when the native side
  /// recorded an exception the returned bool is dropped and the exception is thrown instead.
  /// </summary>
  public static bool SCLibMatchesFixedSCUri(string uri, SCFixedSCUriID id, bool bMatchAllChildren) {
    bool ret = sclibPINVOKE.SCLibMatchesFixedSCUri(uri, (int)id, bMatchAllChildren);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The category enum reaches native code as a plain int, so a value with no named member is
  /// passed on unchecked.
  /// </summary>
  public static bool SCLibMatchesFixedSCUriCategory(string uri, SCFixedSCUriCategory category) {
    bool ret = sclibPINVOKE.SCLibMatchesFixedSCUriCategory(uri, (int)category);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A string result is returned only after the pending check, so a caller never sees a value
  /// produced alongside a recorded native exception.
  /// </summary>
  public static string SCLibGetDeviceIDFromDeviceSettingsSCUri(string uri) {
    string ret = sclibPINVOKE.SCLibGetDeviceIDFromDeviceSettingsSCUri(uri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string SCLibGetBrowseCPIDFromSCUri(string uri) {
    string ret = sclibPINVOKE.SCLibGetBrowseCPIDFromSCUri(uri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other SCLibIs* predicates below, this is a single native test on the URI with the
  /// same call, check and return sequence.
  /// </summary>
  public static bool SCLibIsSearchSCUri(string uri) {
    bool ret = sclibPINVOKE.SCLibIsSearchSCUri(uri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool SCLibIsUniversalSearchUri(string uri) {
    bool ret = sclibPINVOKE.SCLibIsUniversalSearchUri(uri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool SCLibIsInfoViewSCUri(string uri) {
    bool ret = sclibPINVOKE.SCLibIsInfoViewSCUri(uri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool SCLibIsMobileDeviceSCUri(string uri) {
    bool ret = sclibPINVOKE.SCLibIsMobileDeviceSCUri(uri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool SCLibIsMobileDeviceRootSCUri(string uri) {
    bool ret = sclibPINVOKE.SCLibIsMobileDeviceRootSCUri(uri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool SCLibIsAsyncBrowseSCUri(string uri) {
    bool ret = sclibPINVOKE.SCLibIsAsyncBrowseSCUri(uri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool SCLibIsRadioSCUri(string uri) {
    bool ret = sclibPINVOKE.SCLibIsRadioSCUri(uri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both this and the next method extract an identifier from a URI in native code, and they follow
  /// the same pending-exception sequence.
  /// </summary>
  public static string SCLibGetMobileDeviceTrackIDFromSCUri(string uri) {
    string ret = sclibPINVOKE.SCLibGetMobileDeviceTrackIDFromSCUri(uri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string SCLibGetServiceDescriptorIDFromSCUri(string uri) {
    string ret = sclibPINVOKE.SCLibGetServiceDescriptorIDFromSCUri(uri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the string the native side produces from sUri; the managed side does not alter it.
  /// </summary>
  public static string SCLibFixCpUdnInUri(string sUri) {
    string ret = sclibPINVOKE.SCLibFixCpUdnInUri(sUri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ownership flag is true, so the returned array wrapper takes over the new native array, as
  /// with the other create* factories that pass true.
  /// </summary>
  public static SCIStringArray createSCUriArray() {
    IntPtr cPtr = sclibPINVOKE.createSCUriArray();
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  /// <summary>
  /// Unlike most methods, this one mixes an enum and a string; the string is the reason the
  /// pending-exception check is present.
  /// </summary>
  public static string SCLibGetSettingSCUri(SCFixedSCUriCategory id, string deviceId) {
    string ret = sclibPINVOKE.SCLibGetSettingSCUri((int)id, deviceId);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The delay is passed unchanged as an int, so a negative or zero value reaches native code
  /// without any managed range check.
  /// </summary>
  public static SCIOp createSCNullAsyncOperation(int lDelayInMilliseconds) {
    IntPtr cPtr = sclibPINVOKE.createSCNullAsyncOperation(lDelayInMilliseconds);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  /// <summary>
  /// The parameters object is passed by its raw pointer, and the returned library wrapper is built
  /// with the flag false, so the wrapper does not own the library; releasing it is left to
  /// SCLibTerm.
  /// </summary>
  public static SCILibrary SCLibInit(SCLibParameters pParameters) {
    IntPtr cPtr = sclibPINVOKE.SCLibInit(SCLibParameters.getCPtr(pParameters));
    return (cPtr == IntPtr.Zero) ? null : new SCILibrary(cPtr, false);
  }

  /// <summary>
  /// Only the raw pointer of the library object is handed over; the managed wrapper itself is left
  /// as it was.
  /// </summary>
  public static void SCLibTerm(SCILibrary pSCILibrary) {
    sclibPINVOKE.SCLibTerm(SCILibrary.getCPtr(pSCILibrary));
  }

  public static SCIStringArray SCLibGetSupportedLanguageIDs() {
    IntPtr cPtr = sclibPINVOKE.SCLibGetSupportedLanguageIDs();
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public static bool SCLibIsValidMACAddress(string sMACAddress) {
    bool ret = sclibPINVOKE.SCLibIsValidMACAddress(sMACAddress);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper is built before the pending check, so if an exception is pending the new wrapper
  /// is discarded and the exception propagates.
  /// </summary>
  public static SCIActionFilter createDefaultSCIActionFilter(string sFilterName) {
    IntPtr cPtr = sclibPINVOKE.createDefaultSCIActionFilter(sFilterName);
    SCIActionFilter ret = (cPtr == IntPtr.Zero) ? null : new SCIActionFilter(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SCIActionFilterer createSCActionFilterer() {
    IntPtr cPtr = sclibPINVOKE.createSCActionFilterer();
    return (cPtr == IntPtr.Zero) ? null : new SCIActionFilterer(cPtr, true);
  }

  /// <summary>
  /// This and the three methods after it map an enum value to a string through the native side,
  /// with no pending check because no string is passed in.
  /// </summary>
  public static string getAbilityString(Ability ability) {
    return sclibPINVOKE.getAbilityString((int)ability);
  }

  public static string getPrereqString(Prereq prereq) {
    return sclibPINVOKE.getPrereqString((int)prereq);
  }

  public static string getAbilityStateString(AbilityState state) {
    return sclibPINVOKE.getAbilityStateString((int)state);
  }

  public static string getPrereqStateString(PrereqState state) {
    return sclibPINVOKE.getPrereqStateString((int)state);
  }

  public static SCIAppReporting getAppReportingInstance() {
    IntPtr cPtr = sclibPINVOKE.getAppReportingInstance();
    return (cPtr == IntPtr.Zero) ? null : new SCIAppReporting(cPtr, true);
  }

  /// <summary>
  /// The state enum is nested in SCIAppSessionManager; its int value is what the native lookup
  /// receives.
  /// </summary>
  public static string SCLibGetAppStateString(SCIAppSessionManager.AppState state) {
    return sclibPINVOKE.SCLibGetAppStateString((int)state);
  }

  /// <summary>
  /// Every get crosses into native code and returns a fresh managed string; nothing is kept on the
  /// managed side. The CACHED_DEVICE_* properties below all work the same way.
  /// </summary>
  public static string CACHED_DEVICE_MAC {
    get {
      return sclibPINVOKE.CACHED_DEVICE_MAC_get();
    } 
  }

  public static string CACHED_DEVICE_ID {
    get {
      return sclibPINVOKE.CACHED_DEVICE_ID_get();
    } 
  }

  public static string CACHED_DEVICE_NAME {
    get {
      return sclibPINVOKE.CACHED_DEVICE_NAME_get();
    } 
  }

  public static string CACHED_DEVICE_IP {
    get {
      return sclibPINVOKE.CACHED_DEVICE_IP_get();
    } 
  }

  public static string CACHED_DEVICE_MODEL {
    get {
      return sclibPINVOKE.CACHED_DEVICE_MODEL_get();
    } 
  }

  public static string CACHED_DEVICE_HWVER {
    get {
      return sclibPINVOKE.CACHED_DEVICE_HWVER_get();
    } 
  }

  public static string CACHED_DEVICE_SYSTEM_INFO {
    get {
      return sclibPINVOKE.CACHED_DEVICE_SYSTEM_INFO_get();
    } 
  }

  public static string CACHED_DEVICE_USER_HIDDEN {
    get {
      return sclibPINVOKE.CACHED_DEVICE_USER_HIDDEN_get();
    } 
  }

  public static string CACHED_DEVICE_PORTABLE {
    get {
      return sclibPINVOKE.CACHED_DEVICE_PORTABLE_get();
    } 
  }

  public static string CACHED_DEVICE_WAKEABLE {
    get {
      return sclibPINVOKE.CACHED_DEVICE_WAKEABLE_get();
    } 
  }

  /// <summary>
  /// The ownership flag is true, matching the other create* factories in this class.
  /// </summary>
  public static SCIControllerTest createSCIControllerTest() {
    IntPtr cPtr = sclibPINVOKE.createSCIControllerTest();
    return (cPtr == IntPtr.Zero) ? null : new SCIControllerTest(cPtr, true);
  }

  public static SCIStringArray createSCStringArray() {
    IntPtr cPtr = sclibPINVOKE.createSCStringArray();
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  /// <summary>
  /// sTemplate is marshaled as a string, so the pending check follows; a wrapper made before a
  /// pending exception is dropped.
  /// </summary>
  public static SCIStringTemplate createStringTemplate(string sTemplate) {
    IntPtr cPtr = sclibPINVOKE.createStringTemplate(sTemplate);
    SCIStringTemplate ret = (cPtr == IntPtr.Zero) ? null : new SCIStringTemplate(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SCIStringInput createShareNameInput() {
    IntPtr cPtr = sclibPINVOKE.createShareNameInput();
    return (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
  }

  public static SCIIntArray createSCIntArray() {
    IntPtr cPtr = sclibPINVOKE.createSCIntArray();
    return (cPtr == IntPtr.Zero) ? null : new SCIIntArray(cPtr, true);
  }

  public static SCINewWizManager getNewWizManager() {
    IntPtr cPtr = sclibPINVOKE.getNewWizManager();
    return (cPtr == IntPtr.Zero) ? null : new SCINewWizManager(cPtr, true);
  }

  /// <summary>
  /// sUUID and bUseBLE are passed through unchanged; the returned operation wrapper owns its native
  /// object.
  /// </summary>
  public static SCIOpNetstartGetScanList createSCINetstartGetScanListOp(string sUUID, bool bUseBLE) {
    IntPtr cPtr = sclibPINVOKE.createSCINetstartGetScanListOp(sUUID, bUseBLE);
    SCIOpNetstartGetScanList ret = (cPtr == IntPtr.Zero) ? null : new SCIOpNetstartGetScanList(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SCIPropertyBag createPropertyBag() {
    IntPtr cPtr = sclibPINVOKE.createPropertyBag();
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public static SCIWizardComponentBuilder createSCIWizardComponentBuilder() {
    IntPtr cPtr = sclibPINVOKE.createSCIWizardComponentBuilder();
    return (cPtr == IntPtr.Zero) ? null : new SCIWizardComponentBuilder(cPtr, true);
  }

  public static SCIResourceHelper getSCIResourceHelper() {
    IntPtr cPtr = sclibPINVOKE.getSCIResourceHelper();
    return (cPtr == IntPtr.Zero) ? null : new SCIResourceHelper(cPtr, true);
  }

  /// <summary>
  /// Returns the native form of sCategory, rethrowing if the native side recorded an exception
  /// while handling the string.
  /// </summary>
  public static string SCLibGetCanonicalSearchCategory(string sCategory) {
    string ret = sclibPINVOKE.SCLibGetCanonicalSearchCategory(sCategory);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only an enum, so no pending check follows, unlike the string-based filter factory below.
  /// </summary>
  public static SCIServiceAccountFilter createServiceAccountFilter(SCServiceAccountFilterID filterID) {
    IntPtr cPtr = sclibPINVOKE.createServiceAccountFilter((int)filterID);
    return (cPtr == IntPtr.Zero) ? null : new SCIServiceAccountFilter(cPtr, true);
  }

  /// <summary>
  /// Selects accounts by a service descriptor ID string, which is why this variant checks for a
  /// pending exception.
  /// </summary>
  public static SCIServiceAccountFilter createServiceAccountsByServiceFilter(string sServiceDescriptorID) {
    IntPtr cPtr = sclibPINVOKE.createServiceAccountsByServiceFilter(sServiceDescriptorID);
    SCIServiceAccountFilter ret = (cPtr == IntPtr.Zero) ? null : new SCIServiceAccountFilter(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SCIServiceDescriptorFilter createServiceDescriptorFilter(SCServiceDescriptorFilterID filterID) {
    IntPtr cPtr = sclibPINVOKE.createServiceDescriptorFilter((int)filterID);
    return (cPtr == IntPtr.Zero) ? null : new SCIServiceDescriptorFilter(cPtr, true);
  }

  public static SCISystemTime createSCSystemTime() {
    IntPtr cPtr = sclibPINVOKE.createSCSystemTime();
    return (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
  }

  public static SCIRecurrence createSCRecurrence() {
    IntPtr cPtr = sclibPINVOKE.createSCRecurrence();
    return (cPtr == IntPtr.Zero) ? null : new SCIRecurrence(cPtr, true);
  }

  public static SCITime createSCTime() {
    IntPtr cPtr = sclibPINVOKE.createSCTime();
    return (cPtr == IntPtr.Zero) ? null : new SCITime(cPtr, true);
  }

  /// <summary>
  /// The three numbers go across in order; for example (2, 5, 100) reaches native code as major 2,
  /// minor 5, build 100.
  /// </summary>
  public static SCIVersion createSCVersion(int nMajor, int nMinor, int nBuild) {
    IntPtr cPtr = sclibPINVOKE.createSCVersion(nMajor, nMinor, nBuild);
    return (cPtr == IntPtr.Zero) ? null : new SCIVersion(cPtr, true);
  }

  /// <summary>
  /// The image resource goes over as its raw pointer; the int that comes back is cast to
  /// SCAlbumArtType, and a C# enum cast accepts any int, including one with no named member.
  /// </summary>
  public static SCIBrowseItem.SCAlbumArtType artTypeForImageResource(SCImageResource res) {
    return (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.artTypeForImageResource(SCImageResource.getCPtr(res));
  }

  public static SCIBrowseItem.SCAlbumArtType artTypeForImageUriType(SCImageUriType type) {
    return (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.artTypeForImageUriType((int)type);
  }

  /// <summary>
  /// The reverse mapping of artTypeForImageUriType, again by int casts with no managed validation.
  /// </summary>
  public static SCImageUriType imageUriTypeForArtType(SCIBrowseItem.SCAlbumArtType type) {
    return (SCImageUriType)sclibPINVOKE.imageUriTypeForArtType((int)type);
  }

  /// <summary>
  /// Unlike the other object-returning calls, the pointer is wrapped without a zero test, so this
  /// always returns a non-null SCImageResource that owns its native object.
  /// </summary>
  public static SCImageResource imageResourceForArtwork(string sUri, SCIBrowseItem.SCAlbumArtType browseType) {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.imageResourceForArtwork(sUri, (int)browseType), true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each overload of this name is bound to a separate native entry point suffixed __SWIG_0,
  /// __SWIG_1 or __SWIG_2; what the omitted flags mean is decided natively.
  /// </summary>
  public static string getVirtualResUriForResourceId(ResURIDataType type, string sResID, string sExt) {
    string ret = sclibPINVOKE.getVirtualResUriForResourceId__SWIG_0((int)type, sResID, sExt);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds bSupportsSeeking and calls the second native entry point, with the same pending-exception
  /// handling.
  /// </summary>
  public static string getVirtualResUriForResourceId(ResURIDataType type, string sResID, string sExt, bool bSupportsSeeking) {
    string ret = sclibPINVOKE.getVirtualResUriForResourceId__SWIG_1((int)type, sResID, sExt, bSupportsSeeking);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds bIsRestricted as well and calls the third native entry point.
  /// </summary>
  public static string getVirtualResUriForResourceId(ResURIDataType type, string sResID, string sExt, bool bSupportsSeeking, bool bIsRestricted) {
    string ret = sclibPINVOKE.getVirtualResUriForResourceId__SWIG_2((int)type, sResID, sExt, bSupportsSeeking, bIsRestricted);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Differs from the virtual variant by taking sAddr, which the native side receives alongside the
  /// resource ID and extension.
  /// </summary>
  public static string getStaticResUriForResourceId(ResURIDataType type, string sAddr, string sResID, string sExt) {
    string ret = sclibPINVOKE.getStaticResUriForResourceId((int)type, sAddr, sResID, sExt);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The port comes back as a ushort, so it always lies between 0 and 65535; no pending check is
  /// made since nothing is passed in.
  /// </summary>
  public static ushort getPortForMusicServer() {
    return sclibPINVOKE.getPortForMusicServer();
  }

}

}
