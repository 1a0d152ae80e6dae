/*
 * Wraps one native library object and exposes its services to managed code, passing every call
 * straight through to sclibPINVOKE with the stored native handle. The constructors keep two
 * pointers: the base class gets the pointer converted by SCILibrary_SWIGUpcast, and this class
 * keeps the raw pointer in swigCPtr for its own native calls. Most getters turn a returned pointer
 * into a new owning wrapper, or into null when the pointer is zero. Calls that take strings, and
 * queryInterface, check for a pending native exception and rethrow it before returning. The static
 * int fields are read from native code once, when the type is initialized.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

/// <summary>
/// Managed proxy for a native library object; the native lifetime is handled through the base class
/// and the destructor delegate passed to it.
/// </summary>
public class SCILibrary : SCIObj {
  /// <summary>
  /// Raw native pointer for this type, as received by the constructor before any upcast. Wrapping
  /// it in a HandleRef that refers to this object keeps the wrapper from being collected while a
  /// native call that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Default construction path: it uses sclibPINVOKE.delete_SCILibrary as the destructor, so an
  /// owning wrapper (cMemoryOwn true) hands that routine to the base class for freeing the native
  /// object.
  /// </summary>
  internal SCILibrary(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCILibrary)) {
  }

  /// <summary>
  /// The base class receives the upcast pointer, while swigCPtr keeps the original pointer. Each
  /// pointer must match the type whose native calls use it, so they are kept separately rather than
  /// shared.
  /// </summary>
  internal SCILibrary(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILibrary_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Hides the base class's getCPtr so that callers holding a SCILibrary get this type's pointer
  /// and not the upcast one. A null wrapper yields a HandleRef with IntPtr.Zero, so a null argument
  /// reaches native code as a zero pointer instead of causing a NullReferenceException here.
  /// </summary>
  internal new static HandleRef getCPtr(SCILibrary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the raw pointer stored by this class, not the upcast pointer held by the base class.
  /// </summary>
  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// Runs on the finalizer thread when an unreachable wrapper is collected. Freeing is left to
  /// MarkObjectToBeFreed in the base class instead of being done here.
  /// </summary>
  ~SCILibrary() {
    MarkObjectToBeFreed();
  }
  
  /// <summary>
  /// Adds nothing to the base behaviour, but it keeps the override point in this type.
  /// </summary>
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void SCLibUIThreadCallback() {
    sclibPINVOKE.SCILibrary_SCLibUIThreadCallback(swigCPtr);
  }

  /// <summary>
  /// The pending-exception check runs before the pointer is inspected, so a native failure surfaces
  /// as an exception even when a non-zero pointer came back. A zero pointer means the interface is
  /// not available and gives null. Otherwise the wrapper type is chosen from sIfcID by
  /// instantiateWrapperObjForCPtrOfType, not from the static return type.
  /// </summary>
  public override SCIObj queryInterface(string sIfcID) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_queryInterface(swigCPtr, sIfcID);
	if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	SCIObj ret = null;
	if (cPtr != IntPtr.Zero)
		ret = sclibPINVOKE.instantiateWrapperObjForCPtrOfType(cPtr, sIfcID);
    return ret;
  }

  public virtual SCIHousehold getHousehold() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getHousehold(swigCPtr);
    // The wrapper is created with cMemoryOwn true. Each call therefore produces a new managed
    // object that owns what the native call returned, and two calls do not give the same
    // reference.
    return (cPtr == IntPtr.Zero) ? null : new SCIHousehold(cPtr, true);
  }

  public virtual SCICachedHousehold getCachedHousehold(string sHouseholdId) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getCachedHousehold(swigCPtr, sHouseholdId);
    // The wrapper is built before the exception check. If a native exception is pending, the
    // exception is thrown and the new wrapper is simply not returned.
    SCICachedHousehold ret = (cPtr == IntPtr.Zero) ? null : new SCICachedHousehold(cPtr, true);
	if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  /// <summary>
  /// A zero pointer from native code gives null rather than an empty enumerator. Callers must
  /// therefore check for null before enumerating.
  /// </summary>
  public virtual SCIEnumerator getAllCachedHouseholds() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getAllCachedHouseholds(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  /// <summary>
  /// Both packet-sending calls return a property bag wrapper, or null when native code returns a
  /// zero pointer. No pending-exception check follows these calls.
  /// </summary>
  public virtual SCIPropertyBag sendCachedHHWolMulticastPacket() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_sendCachedHHWolMulticastPacket(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual SCIPropertyBag sendOfflineWolMulticastPacket() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_sendOfflineWolMulticastPacket(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  /// <summary>
  /// Only the argument's native pointer crosses over. Keeping the managed factory object alive
  /// while native code uses it is up to the caller.
  /// </summary>
  public virtual void setActionFactory(SCIActionFactory pFactory) {
    sclibPINVOKE.SCILibrary_setActionFactory(swigCPtr, SCIActionFactory.getCPtr(pFactory));
  }

  public virtual void setMusicServer(SCIMusicServer pServer) {
    sclibPINVOKE.SCILibrary_setMusicServer(swigCPtr, SCIMusicServer.getCPtr(pServer));
  }

  public virtual SCIMusicServer getMusicServer() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getMusicServer(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIMusicServer(cPtr, true);
  }

  /// <summary>
  /// Passes the delegate's pointer to native code. The server it creates is read back through
  /// getMusicServer, which wraps whatever pointer native code then returns.
  /// </summary>
  public virtual void createMusicServer(SCIMusicServerDelegate pServer) {
    sclibPINVOKE.SCILibrary_createMusicServer(swigCPtr, SCIMusicServerDelegate.getCPtr(pServer));
  }

  public virtual SCIServiceAppInteropManager getServiceAppInteropManager() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getServiceAppInteropManager(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIServiceAppInteropManager(cPtr, true);
  }

  public virtual void createServiceAppInteropManager(SCIServiceAppInterop pAppInterop) {
    sclibPINVOKE.SCILibrary_createServiceAppInteropManager(swigCPtr, SCIServiceAppInterop.getCPtr(pAppInterop));
  }

  /// <summary>
  /// The boolean result is read before the exception check, so a pending native exception overrides
  /// it and the value is discarded.
  /// </summary>
  public virtual bool handleURL(string sURL) {
    bool ret = sclibPINVOKE.SCILibrary_handleURL(swigCPtr, sURL);
	if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual SCIVersion getSoftwareVersion() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getSoftwareVersion(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIVersion(cPtr, true);
  }

  /// <summary>
  /// Strings come back already marshalled by sclibPINVOKE. Unlike the object getters, there is no
  /// zero-pointer-to-null step in this class.
  /// </summary>
  public virtual string getMarketingVersion() {
    return sclibPINVOKE.SCILibrary_getMarketingVersion(swigCPtr);
  }

  public virtual SCIVersion getSCLIBVersion() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getSCLIBVersion(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIVersion(cPtr, true);
  }

  public virtual SCIEnumerator getRoomResources() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getRoomResources(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  /// <summary>
  /// Takes a device ID string and so checks for a pending native exception. The parameterless
  /// resource getters around it do not check.
  /// </summary>
  public virtual SCIEnumerator getRoomResourcesForDeviceNaming(string sDeviceID) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getRoomResourcesForDeviceNaming(swigCPtr, sDeviceID);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
	if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual SCIEnumerator getZoneBridgeResources() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getZoneBridgeResources(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual SCIEnumerator getZoneExtenderResources() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getZoneExtenderResources(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual SCIEnumerator getAudioInputResources() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getAudioInputResources(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual string getClientOSVersionString() {
    return sclibPINVOKE.SCILibrary_getClientOSVersionString(swigCPtr);
  }

  public virtual SCIVersion getClientOSVersion() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getClientOSVersion(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIVersion(cPtr, true);
  }

  public virtual string getHostDeviceID() {
    return sclibPINVOKE.SCILibrary_getHostDeviceID(swigCPtr);
  }

  /// <summary>
  /// This setter checks for a pending native exception after the call, so an invalid ID can surface
  /// as a managed exception. The other setters in this class do not check.
  /// </summary>
  public virtual void setHostDeviceID(string hostDeviceID) {
    sclibPINVOKE.SCILibrary_setHostDeviceID(swigCPtr, hostDeviceID);
	if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getHostMACAddress() {
    return sclibPINVOKE.SCILibrary_getHostMACAddress(swigCPtr);
  }

  public virtual string getHostModel() {
    return sclibPINVOKE.SCILibrary_getHostModel(swigCPtr);
  }

  public virtual string getLanguageId() {
    return sclibPINVOKE.SCILibrary_getLanguageId(swigCPtr);
  }

  public virtual SCIEnumerator getCountryList() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getCountryList(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual SCIFeatureManager getFeatureManager() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getFeatureManager(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIFeatureManager(cPtr, true);
  }

  public virtual SCIAppRatingManager getAppRatingManager() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getAppRatingManager(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIAppRatingManager(cPtr, true);
  }

  public virtual SCIAppSessionManager getAppSessionManager() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getAppSessionManager(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIAppSessionManager(cPtr, true);
  }

  public virtual SCIDirectControlAppManager getDirectControlAppManager() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getDirectControlAppManager(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIDirectControlAppManager(cPtr, true);
  }

  public virtual SCIBTClassicConnectionManager getBTClassicConnectionManager() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getBTClassicConnectionManager(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIBTClassicConnectionManager(cPtr, true);
  }

  /// <summary>
  /// Both strings are passed through unchanged. A zero result gives null, and a pending native
  /// exception is thrown in place of the result.
  /// </summary>
  public virtual SCIEnumerator createCustomUIActionEnumerator(string sCustomPropertyID, string sLabel) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createCustomUIActionEnumerator(swigCPtr, sCustomPropertyID, sLabel);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
	if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  /// <summary>
  /// The int value comes straight from native code, with no range check here.
  /// </summary>
  public virtual int getWelratraPlaylistMaxUTF8Length() {
    return sclibPINVOKE.SCILibrary_getWelratraPlaylistMaxUTF8Length(swigCPtr);
  }

  /// <summary>
  /// Returned as ushort, so the value always falls in the range 0 to 65535.
  /// </summary>
  public virtual ushort getAnacapaPort() {
    return sclibPINVOKE.SCILibrary_getAnacapaPort(swigCPtr);
  }

  /// <summary>
  /// lURLId is passed through unchanged with no validation. The readonly static fields hold int
  /// values whose names match this kind of ID.
  /// </summary>
  public virtual string getRecommendedURL(int lURLId) {
    return sclibPINVOKE.SCILibrary_getRecommendedURL(swigCPtr, lURLId);
  }

  public virtual string getRecommendedText(int lStrID) {
    return sclibPINVOKE.SCILibrary_getRecommendedText(swigCPtr, lStrID);
  }

  public virtual SCIEnumerator getEventSinkCache() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getEventSinkCache(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  /// <summary>
  /// Add and remove each pass only the sink's native pointer. Matching which sink gets removed is
  /// decided in native code.
  /// </summary>
  public virtual void addToEventSinkCache(SCIEventSink pEventSink) {
    sclibPINVOKE.SCILibrary_addToEventSinkCache(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void removeFromEventSinkCache(SCIEventSink pEventSink) {
    sclibPINVOKE.SCILibrary_removeFromEventSinkCache(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual SCIActionDescriptor createDisplaySubmitDiagnosticsMessageDescriptor() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createDisplaySubmitDiagnosticsMessageDescriptor(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
  }

  /// <summary>
  /// Three strings are marshalled, and any native exception raised while building the descriptor is
  /// rethrown after the wrapper is built.
  /// </summary>
  public virtual SCIActionDescriptor createOpenURIActionDescriptor(string sLabel, string sUri, string sBackupUri) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createOpenURIActionDescriptor(swigCPtr, sLabel, sUri, sBackupUri);
    SCIActionDescriptor ret = (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
	if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  /// <summary>
  /// Each createBrowseDataSource overload maps to its own native entry point (__SWIG_0, __SWIG_1,
  /// __SWIG_2). The one that runs is chosen at compile time by the argument list.
  /// </summary>
  public virtual SCIBrowseDataSource createBrowseDataSource(string sUri, string sTitle) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createBrowseDataSource__SWIG_0(swigCPtr, sUri, sTitle);
    SCIBrowseDataSource ret = (cPtr == IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
	if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  /// <summary>
  /// Same as the two-string overload, plus a filter array passed by its native pointer.
  /// </summary>
  public virtual SCIBrowseDataSource createBrowseDataSource(string sUri, string sTitle, SCIStringArray pFilter) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createBrowseDataSource__SWIG_1(swigCPtr, sUri, sTitle, SCIStringArray.getCPtr(pFilter));
    SCIBrowseDataSource ret = (cPtr == IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
	if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  /// <summary>
  /// Unlike the string overloads, this one performs no pending-exception check.
  /// </summary>
  public virtual SCIBrowseDataSource createBrowseDataSource(SCIBrowseItem arg0) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createBrowseDataSource__SWIG_2(swigCPtr, SCIBrowseItem.getCPtr(arg0));
    return (cPtr == IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
  }

  public virtual SCIBrowseManager getBrowseManager() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getBrowseManager(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIBrowseManager(cPtr, true);
  }

  public virtual void setNetworkManagementDelegate(SCINetworkManagementDelegate pDelegate) {
    sclibPINVOKE.SCILibrary_setNetworkManagementDelegate(swigCPtr, SCINetworkManagementDelegate.getCPtr(pDelegate));
  }

  /// <summary>
  /// Returns a new owning wrapper on every call, not the managed object that was passed to
  /// setNetworkManagementDelegate.
  /// </summary>
  public virtual SCINetworkManagementDelegate getNetworkManagementDelegate() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getNetworkManagementDelegate(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCINetworkManagementDelegate(cPtr, true);
  }

  public virtual void setStackTraceCaptureCallback(SCIStackTraceCaptureDelegate pDelegate) {
    sclibPINVOKE.SCILibrary_setStackTraceCaptureCallback(swigCPtr, SCIStackTraceCaptureDelegate.getCPtr(pDelegate));
  }

  public virtual SCISonarCalibrationManager getSonarCalibrationManager() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getSonarCalibrationManager(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCISonarCalibrationManager(cPtr, true);
  }

  public virtual void setAccessibilityState(bool bState) {
    sclibPINVOKE.SCILibrary_setAccessibilityState(swigCPtr, bState);
  }

  public virtual SCIWebsocketDelegate createWebsocket() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createWebsocket(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIWebsocketDelegate(cPtr, true);
  }

  /// <summary>
  /// nLevel is passed without range checking. Any bounds on the level are left to native code.
  /// </summary>
  public virtual string getAccessibilityBatteryString(bool bIsCharging, int nLevel) {
    return sclibPINVOKE.SCILibrary_getAccessibilityBatteryString(swigCPtr, bIsCharging, nLevel);
  }

  /// <summary>
  /// All three ID strings go to native code as given. A zero result gives null, and a pending
  /// native exception is thrown instead of the result.
  /// </summary>
  public virtual SCIActionContext createInstantPlayAction(string type, string objectID, string serviceID) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createInstantPlayAction(swigCPtr, type, objectID, serviceID);
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
	if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  /// <summary>
  /// The native int is cast straight to the enum. A C# enum cast does not validate, so a value the
  /// enum does not define is still returned as is.
  /// </summary>
  public virtual SCLibSupportedHostModelPhase getHostSupportPhase() {
    return (SCLibSupportedHostModelPhase)sclibPINVOKE.SCILibrary_getHostSupportPhase(swigCPtr);
  }

  public virtual SCISetupWizard createJoinAnotherHouseholdWizard() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createJoinAnotherHouseholdWizard(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCISetupWizard(cPtr, true);
  }

  /// <summary>
  /// numBondedOfflineDevices is passed through unchanged, and no pending-exception check follows.
  /// </summary>
  public virtual SCIActionContext createOfflineTroubleshootAction(SCIDevice offlineDevice, int numBondedOfflineDevices) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createOfflineTroubleshootAction(swigCPtr, SCIDevice.getCPtr(offlineDevice), numBondedOfflineDevices);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }

  /// <summary>
  /// These fields are static readonly, not const. Each value is fetched from native code in textual
  /// order the first time the type is initialized. So the values can't be used where a compile-time
  /// constant is needed, such as switch case labels, and first touching any static member of
  /// SCILibrary triggers all of these native calls.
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
  public readonly static int SC_URL_S2_PRIVACY = sclibPINVOKE.SCILibrary_SC_URL_S2_PRIVACY_get();
  public readonly static int SC_URL_S2_PRIVACY_ADDENDUM = sclibPINVOKE.SCILibrary_SC_URL_S2_PRIVACY_ADDENDUM_get();
  public readonly static int SC_URL_S2_TERMS_OF_USE = sclibPINVOKE.SCILibrary_SC_URL_S2_TERMS_OF_USE_get();
  public readonly static int SC_URL_S2_TERMS_OF_SALE = sclibPINVOKE.SCILibrary_SC_URL_S2_TERMS_OF_SALE_get();
  public readonly static int SC_URL_S2_LICENSE_WARRANTY = sclibPINVOKE.SCILibrary_SC_URL_S2_LICENSE_WARRANTY_get();
  public readonly static int SC_URL_WELRATRA_RADIO_TERMS = sclibPINVOKE.SCILibrary_SC_URL_WELRATRA_RADIO_TERMS_get();
  public readonly static int SC_URL_SUPPORT = sclibPINVOKE.SCILibrary_SC_URL_SUPPORT_get();
  public readonly static int SC_URL_SHOP = sclibPINVOKE.SCILibrary_SC_URL_SHOP_get();
  public readonly static int SC_URL_SYSTEM_HELP = sclibPINVOKE.SCILibrary_SC_URL_SYSTEM_HELP_get();
  public readonly static int SC_URL_WELRATRA_DEMO = sclibPINVOKE.SCILibrary_SC_URL_WELRATRA_DEMO_get();
  public readonly static int SC_URL_BETA_FEEDBACK = sclibPINVOKE.SCILibrary_SC_URL_BETA_FEEDBACK_get();
  public readonly static int SC_URL_SERVICE_STATUS = sclibPINVOKE.SCILibrary_SC_URL_SERVICE_STATUS_get();
  public readonly static int SC_URL_MANAGE_SUBSCRIPTIONS = sclibPINVOKE.SCILibrary_SC_URL_MANAGE_SUBSCRIPTIONS_get();
  public readonly static int SC_URL_DISABLED_GROUPING = sclibPINVOKE.SCILibrary_SC_URL_DISABLED_GROUPING_get();
  public readonly static int SC_URL_BUSINESS_DCR = sclibPINVOKE.SCILibrary_SC_URL_BUSINESS_DCR_get();
  public readonly static int SC_URL_REFER_A_FRIEND = sclibPINVOKE.SCILibrary_SC_URL_REFER_A_FRIEND_get();
  public readonly static int SC_URL_SUBSCRIPTION_SETTINGS = sclibPINVOKE.SCILibrary_SC_URL_SUBSCRIPTION_SETTINGS_get();
  public readonly static int SC_URL_UPGRADE_OFFER = sclibPINVOKE.SCILibrary_SC_URL_UPGRADE_OFFER_get();
  public readonly static int SC_URL_SINGLE_ROOM_HH_OFFER = sclibPINVOKE.SCILibrary_SC_URL_SINGLE_ROOM_HH_OFFER_get();
  public readonly static int SC_URL_PRO_DASHBOARD = sclibPINVOKE.SCILibrary_SC_URL_PRO_DASHBOARD_get();
  /// <summary>
  /// The SC_STRID_ fields are filled in the same way as the SC_URL_ fields above. Their values are
  /// ints of the kind that getRecommendedText takes.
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
  public readonly static int SC_STRID_SETUPWIZ_USAGEDATAOPTIN_BODY_1_EXTRA = sclibPINVOKE.SCILibrary_SC_STRID_SETUPWIZ_USAGEDATAOPTIN_BODY_1_EXTRA_get();
  public readonly static int SC_STRID_SETUPWIZ_USAGEDATAOPTIN_BODY_2_OPTINURL_FMT = sclibPINVOKE.SCILibrary_SC_STRID_SETUPWIZ_USAGEDATAOPTIN_BODY_2_OPTINURL_FMT_get();
  public readonly static int SC_STRID_SETUPWIZ_USAGEDATAOPTIN_INPUT_1 = sclibPINVOKE.SCILibrary_SC_STRID_SETUPWIZ_USAGEDATAOPTIN_INPUT_1_get();
  public readonly static int SC_STRID_ALARMMUSIC = sclibPINVOKE.SCILibrary_SC_STRID_ALARMMUSIC_get();
  public readonly static int SC_STRID_PLAYBAR_TOOLTIP_NIGHTSOUND = sclibPINVOKE.SCILibrary_SC_STRID_PLAYBAR_TOOLTIP_NIGHTSOUND_get();
  public readonly static int SC_STRID_PLAYBAR_TOOLTIP_SPEECHENCHANCEMENT = sclibPINVOKE.SCILibrary_SC_STRID_PLAYBAR_TOOLTIP_SPEECHENCHANCEMENT_get();
  public readonly static int SC_STRID_HDR_USAGE_DATA = sclibPINVOKE.SCILibrary_SC_STRID_HDR_USAGE_DATA_get();
  public readonly static int SC_STRID_NS_NFW_OPEN_SSID = sclibPINVOKE.SCILibrary_SC_STRID_NS_NFW_OPEN_SSID_get();
  /// <summary>
  /// Passes the operation's native pointer and wraps the result with ownership. No
  /// pending-exception check follows this call.
  /// </summary>
  public virtual SCIActionContext createRunAsyncIOOperationAction(SCIOp pSCOp) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createRunAsyncIOOperationAction(swigCPtr, SCIOp.getCPtr(pSCOp));
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    return ret;
  }

  /// <summary>
  /// cancelItemIndex is passed unchecked. It is not compared against the label array's length here,
  /// so any bounds check is left to native code.
  /// </summary>
  public virtual SCIActionContext createDisplayMenuPopupAction(string sMenuTitle, SCIStringArray pMenuLabels, int cancelItemIndex, string sInstructions, bool bForceVerticalLayout) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createDisplayMenuPopupAction(swigCPtr, sMenuTitle, SCIStringArray.getCPtr(pMenuLabels), cancelItemIndex, sInstructions, bForceVerticalLayout);
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// lTimeoutInMilliseconds goes through as given, with no check for zero or negative values here.
  /// </summary>
  public virtual SCIActionContext createDisplayMessagePopupAction(string sMessage, int lTimeoutInMilliseconds) {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_createDisplayMessagePopupAction(swigCPtr, sMessage, lTimeoutInMilliseconds);
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with getHostSupportPhase, the native int is cast straight to SCRoomID without checking that
  /// the value is defined.
  /// </summary>
  public virtual SCRoomID getDefaultRoomIDForDeviceNaming() {
    SCRoomID ret = (SCRoomID)sclibPINVOKE.SCILibrary_getDefaultRoomIDForDeviceNaming(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Same pattern as the other resource getters: a zero pointer gives null and no exception check
  /// is made.
  /// </summary>
  public virtual SCIEnumerator getDockResources() {
    IntPtr cPtr = sclibPINVOKE.SCILibrary_getDockResources(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Initialized during type initialization like the earlier fields. Being declared later only
  /// places its native call after theirs.
  /// </summary>
  public readonly static int SC_URL_SUPPORT_VER_LANG = sclibPINVOKE.SCILibrary_SC_URL_SUPPORT_VER_LANG_get();

  public readonly static int SC_URL_HELP_SONOSNET = sclibPINVOKE.SCILibrary_SC_URL_HELP_SONOSNET_get();

}
}
