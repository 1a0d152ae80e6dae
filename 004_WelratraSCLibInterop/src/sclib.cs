namespace Welratra.SCLib.Interop {
using System;

/// <summary>
/// Static facade over the native controller library. Every member forwards to sclibPINVOKE, and
/// every field below is read from the native side when the class is first touched.
/// </summary>
public class sclib {
  /// <summary>
  /// Only an int crosses the boundary here, and no pending-exception check follows. Any enum value
  /// is cast as is, including one outside the declared members.
  /// </summary>
  public static string SCLibGetFixedSCUri(Welratra.SCLib.Interop.SCFixedSCUriID id) {
    string ret = sclibPINVOKE.SCLibGetFixedSCUri((int)id);
    return ret;
  }

  /// <summary>
  /// Passes the string, the id cast to int and the flag to the native matcher. Native errors come
  /// back through the pending-exception slot, not through the bool.
  /// </summary>
  public static bool SCLibMatchesFixedSCUri(string uri, Welratra.SCLib.Interop.SCFixedSCUriID id, bool bMatchAllChildren) {
    bool ret = sclibPINVOKE.SCLibMatchesFixedSCUri(uri, (int)id, bMatchAllChildren);
    // The native side cannot throw across P/Invoke, so it parks the error in a slot that must be
    // checked right after the call. Skipping this check drops the error and returns a meaningless
    // result, and the stale exception could later be blamed on an unrelated call.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same contract as SCLibMatchesFixedSCUri: the category is cast to int unchecked, and native
  /// errors surface as a managed exception thrown after the call.
  /// </summary>
  public static bool SCLibMatchesFixedSCUriCategory(string uri, Welratra.SCLib.Interop.SCFixedSCUriCategory category) {
    bool ret = sclibPINVOKE.SCLibMatchesFixedSCUriCategory(uri, (int)category);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Any string the native side returns is handed back only after the pending-exception check has
  /// passed.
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
  /// The bool is trusted only after the pending-exception check. Input errors throw rather than
  /// yield false.
  /// </summary>
  public static bool SCLibIsSearchSCUri(string uri) {
    bool ret = sclibPINVOKE.SCLibIsSearchSCUri(uri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string SCLibGetServiceDescriptorIDFromSCUri(string uri) {
    string ret = sclibPINVOKE.SCLibGetServiceDescriptorIDFromSCUri(uri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every create* factory below follows one rule: a zero native pointer becomes null, so callers
  /// must check for null. A non-zero pointer is wrapped with ownership true, so the managed wrapper
  /// is responsible for releasing the native object.
  /// </summary>
  public static SCIStringArray createSCUriArray() {
    IntPtr cPtr = sclibPINVOKE.createSCUriArray();
    SCIStringArray ret = (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Unlike SCLibGetFixedSCUri, this takes a category value, not an SCFixedSCUriID. The category is
  /// cast to int and sent along with the device id string.
  /// </summary>
  public static string SCLibGetSettingSCUri(Welratra.SCLib.Interop.SCFixedSCUriCategory id, string deviceId) {
    string ret = sclibPINVOKE.SCLibGetSettingSCUri((int)id, deviceId);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The delay is a signed 32-bit millisecond count passed through unchanged. No range check
  /// happens on this side, so a negative or zero value reaches the native library as is.
  /// </summary>
  public static SCIOp createSCNullAsyncOperation(int lDelayInMilliseconds) {
    IntPtr cPtr = sclibPINVOKE.createSCNullAsyncOperation(lDelayInMilliseconds);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The library handle is wrapped with ownership false. Disposing or finalizing the SCILibrary
  /// wrapper does not shut the library down; only SCLibTerm does. A zero pointer yields null.
  /// </summary>
  public static SCILibrary SCLibInit(SCLibParameters pParameters) {
    // getCPtr extracts the raw native pointer from the parameters object. Unlike the returned
    // library handle, this call is not wrapped in any ownership transfer.
    IntPtr cPtr = sclibPINVOKE.SCLibInit(SCLibParameters.getCPtr(pParameters));
    SCILibrary ret = (cPtr == IntPtr.Zero) ? null : new SCILibrary(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Counterpart of SCLibInit. Pass the same wrapper that SCLibInit returned; the wrapper does not
  /// own the handle, so this call is the only release path. No pending-exception check follows.
  /// </summary>
  public static void SCLibTerm(SCILibrary pSCILibrary) {
    sclibPINVOKE.SCLibTerm(SCILibrary.getCPtr(pSCILibrary));
  }

  /// <summary>
  /// The returned array is owned by the managed wrapper, so dispose it once done. A zero pointer
  /// from the native side gives null, not an empty array.
  /// </summary>
  public static SCIStringArray SCLibGetSupportedLanguageIDs() {
    IntPtr cPtr = sclibPINVOKE.SCLibGetSupportedLanguageIDs();
    SCIStringArray ret = (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The wrapper is built before the pending check. If the native call also set an error, the
  /// exception wins and the new wrapper is left to the finalizer to release.
  /// </summary>
  public static SCIActionFilter createDefaultSCIActionFilter(string sFilterName) {
    IntPtr cPtr = sclibPINVOKE.createDefaultSCIActionFilter(sFilterName);
    SCIActionFilter ret = (cPtr == IntPtr.Zero) ? null : new SCIActionFilter(cPtr, true);
    // Must stay after the wrapper construction and before the return, as in the other checked
    // calls. Otherwise an error raised during creation is lost.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SCIActionFilterer createSCActionFilterer() {
    IntPtr cPtr = sclibPINVOKE.createSCActionFilterer();
    SCIActionFilterer ret = (cPtr == IntPtr.Zero) ? null : new SCIActionFilterer(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The model enum is cast to int without validation, and no pending-exception check follows this
  /// call.
  /// </summary>
  public static string SCLibGetStringFromModelType(SCIDevice.DeviceModel model) {
    string ret = sclibPINVOKE.SCLibGetStringFromModelType((int)model);
    return ret;
  }

  public static SCIStringArray createSCStringArray() {
    IntPtr cPtr = sclibPINVOKE.createSCStringArray();
    SCIStringArray ret = (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    return ret;
  }

  public static SCIStringInput createShareNameInput() {
    IntPtr cPtr = sclibPINVOKE.createShareNameInput();
    SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
    return ret;
  }

  public static SCIIntArray createSCIntArray() {
    IntPtr cPtr = sclibPINVOKE.createSCIntArray();
    SCIIntArray ret = (cPtr == IntPtr.Zero) ? null : new SCIIntArray(cPtr, true);
    return ret;
  }

  public static SCIPropertyBag createPropertyBag() {
    IntPtr cPtr = sclibPINVOKE.createPropertyBag();
    SCIPropertyBag ret = (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The filter id is cast to int without checking that it names a declared member. The wrapper
  /// owns the native filter.
  /// </summary>
  public static SCIServiceAccountFilter createServiceAccountFilter(SCServiceAccountFilterID filterID) {
    IntPtr cPtr = sclibPINVOKE.createServiceAccountFilter((int)filterID);
    SCIServiceAccountFilter ret = (cPtr == IntPtr.Zero) ? null : new SCIServiceAccountFilter(cPtr, true);
    return ret;
  }

  public static SCIServiceDescriptorFilter createServiceDescriptorFilter(SCServiceDescriptorFilterID filterID) {
    IntPtr cPtr = sclibPINVOKE.createServiceDescriptorFilter((int)filterID);
    SCIServiceDescriptorFilter ret = (cPtr == IntPtr.Zero) ? null : new SCIServiceDescriptorFilter(cPtr, true);
    return ret;
  }

  public static SCISystemTime createSCSystemTime() {
    IntPtr cPtr = sclibPINVOKE.createSCSystemTime();
    SCISystemTime ret = (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
    return ret;
  }

  public static SCIRecurrence createSCRecurrence() {
    IntPtr cPtr = sclibPINVOKE.createSCRecurrence();
    SCIRecurrence ret = (cPtr == IntPtr.Zero) ? null : new SCIRecurrence(cPtr, true);
    return ret;
  }

  public static SCITime createSCTime() {
    IntPtr cPtr = sclibPINVOKE.createSCTime();
    SCITime ret = (cPtr == IntPtr.Zero) ? null : new SCITime(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The resource type is cast to int. The id and extension strings are sent as is, and errors
  /// surface through the pending check.
  /// </summary>
  public static string getVirtualResUriForResourceId(Welratra.SCLib.Interop.ResURIDataType type, string sResID, string sExt) {
    string ret = sclibPINVOKE.getVirtualResUriForResourceId((int)type, sResID, sExt);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as getVirtualResUriForResourceId, plus an address string passed through unchanged.
  /// </summary>
  public static string getStaticResUriForResourceId(Welratra.SCLib.Interop.ResURIDataType type, string sAddr, string sResID, string sExt) {
    string ret = sclibPINVOKE.getStaticResUriForResourceId((int)type, sAddr, sResID, sExt);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The port comes back as an unsigned 16-bit value, so it is always in 0..65535. No
  /// pending-exception check follows.
  /// </summary>
  public static ushort getPortForMusicServer() {
    ushort ret = sclibPINVOKE.getPortForMusicServer();
    return ret;
  }

  /// <summary>
  /// All fields from here on are static readonly and are filled in the type's static initializer,
  /// in textual order, the first time the class is used. Each one makes a native call, so the
  /// native library must be loadable by then. If any getter fails, the type initializer throws and
  /// the whole class stays unusable for the rest of the AppDomain.
  /// </summary>
  public static readonly string SCIOBJ_INTERFACE = sclibPINVOKE.SCIOBJ_INTERFACE_get();
  public static readonly string SCIROOMRESOURCE_INTERFACE = sclibPINVOKE.SCIROOMRESOURCE_INTERFACE_get();
  public static readonly string SCIAUDIOINPUTRESOURCE_INTERFACE = sclibPINVOKE.SCIAUDIOINPUTRESOURCE_INTERFACE_get();
  public static readonly string SCIRESOURCE_INTERFACE = sclibPINVOKE.SCIRESOURCE_INTERFACE_get();
  public static readonly string SCIOPCB_INTERFACE = sclibPINVOKE.SCIOPCB_INTERFACE_get();
  /// <summary>
  /// One of the few int fields in the list. Its value comes from the native side, not from a
  /// managed literal, so compare against this field rather than a hard-coded number.
  /// </summary>
  public static readonly int SCOP_INVALID_SERIALNUM = sclibPINVOKE.SCOP_INVALID_SERIALNUM_get();
  public static readonly string SCIOP_INTERFACE = sclibPINVOKE.SCIOP_INTERFACE_get();
  public static readonly string SCIOPERATIONPROGRESS_INTERFACE = sclibPINVOKE.SCIOPERATIONPROGRESS_INTERFACE_get();
  public static readonly string SCIACTION_DESCRIPTOR_INTERFACE = sclibPINVOKE.SCIACTION_DESCRIPTOR_INTERFACE_get();
  /// <summary>
  /// The action category, action id, property and filter-name fields below are opaque strings read
  /// once from the native side. Compare against these fields rather than literal text, so the
  /// comparison always matches what the running library uses.
  /// </summary>
  public static readonly string SC_ACTION_CATEGORY_DEFAULT = sclibPINVOKE.SC_ACTION_CATEGORY_DEFAULT_get();
  public static readonly string SC_ACTION_CATEGORY_EDIT = sclibPINVOKE.SC_ACTION_CATEGORY_EDIT_get();
  public static readonly string SC_ACTION_CATEGORY_PUSH = sclibPINVOKE.SC_ACTION_CATEGORY_PUSH_get();
  public static readonly string SC_ACTION_CATEGORY_SETTINGS = sclibPINVOKE.SC_ACTION_CATEGORY_SETTINGS_get();
  public static readonly string SC_ACTION_CATEGORY_LONGINPUT = sclibPINVOKE.SC_ACTION_CATEGORY_LONGINPUT_get();
  public static readonly string SC_ACTION_CATEGORY_DRAGANDDROP = sclibPINVOKE.SC_ACTION_CATEGORY_DRAGANDDROP_get();
  public static readonly string SCIACTION_NOARG_DESCRIPTOR_INTERFACE = sclibPINVOKE.SCIACTION_NOARG_DESCRIPTOR_INTERFACE_get();
  public static readonly string SC_ACTIONID_QUEUE_PLAYPAUSETOGGLE = sclibPINVOKE.SC_ACTIONID_QUEUE_PLAYPAUSETOGGLE_get();
  public static readonly string SC_ACTIONID_QUEUE_REMOVEITEM = sclibPINVOKE.SC_ACTIONID_QUEUE_REMOVEITEM_get();
  public static readonly string SC_ACTIONID_QUEUE_REMOVESELITEMS = sclibPINVOKE.SC_ACTIONID_QUEUE_REMOVESELITEMS_get();
  public static readonly string SC_ACTIONID_QUEUE_MOVESELITEMS = sclibPINVOKE.SC_ACTIONID_QUEUE_MOVESELITEMS_get();
  public static readonly string SC_ACTIONID_BROWSE_IPOD = sclibPINVOKE.SC_ACTIONID_BROWSE_IPOD_get();
  public static readonly string SC_ACTIONID_DELETE_ITEM = sclibPINVOKE.SC_ACTIONID_DELETE_ITEM_get();
  public static readonly string SC_ACTIONID_PANDORA_ADD_MUSIC_SEARCH = sclibPINVOKE.SC_ACTIONID_PANDORA_ADD_MUSIC_SEARCH_get();
  public static readonly string SC_ACTIONID_PANDORA_NEW_STATION_SEARCH = sclibPINVOKE.SC_ACTIONID_PANDORA_NEW_STATION_SEARCH_get();
  public static readonly string SC_ACTIONID_PANDORA_ADD_MUSIC = sclibPINVOKE.SC_ACTIONID_PANDORA_ADD_MUSIC_get();
  public static readonly string SC_ACTIONID_PANDORA_CREATE_STATION = sclibPINVOKE.SC_ACTIONID_PANDORA_CREATE_STATION_get();
  public static readonly string SC_ACTIONID_RADIO_LOCATION_PUSH = sclibPINVOKE.SC_ACTIONID_RADIO_LOCATION_PUSH_get();
  public static readonly string SC_ACTIONID_RADIO_LOCATION_SET_FROM_CITY = sclibPINVOKE.SC_ACTIONID_RADIO_LOCATION_SET_FROM_CITY_get();
  public static readonly string SC_ACTIONID_RADIO_LOCATION_SET_FROM_USZIP = sclibPINVOKE.SC_ACTIONID_RADIO_LOCATION_SET_FROM_USZIP_get();
  public static readonly string SC_ACTIONID_RADIO_ADD_CUSTOM_STATION = sclibPINVOKE.SC_ACTIONID_RADIO_ADD_CUSTOM_STATION_get();
  public static readonly string SC_ACTIONID_RADIO_EDIT_CUSTOM_STATION = sclibPINVOKE.SC_ACTIONID_RADIO_EDIT_CUSTOM_STATION_get();
  public static readonly string SC_ACTIONID_DISPLAY_TEXT = sclibPINVOKE.SC_ACTIONID_DISPLAY_TEXT_get();
  public static readonly string SC_ACTIONID_INFOVIEW_WRAPPER = sclibPINVOKE.SC_ACTIONID_INFOVIEW_WRAPPER_get();
  public static readonly string SC_ACTIONID_RUN_WIZARD = sclibPINVOKE.SC_ACTIONID_RUN_WIZARD_get();
  public static readonly string SC_ACTIONID_RUNWIZ_ONLINEUPDATE = sclibPINVOKE.SC_ACTIONID_RUNWIZ_ONLINEUPDATE_get();
  public static readonly string SC_ACTIONID_RUNWIZ_SETUP = sclibPINVOKE.SC_ACTIONID_RUNWIZ_SETUP_get();
  public static readonly string SC_ACTIONID_RUNWIZ_ADDCOMPONENT = sclibPINVOKE.SC_ACTIONID_RUNWIZ_ADDCOMPONENT_get();
  public static readonly string SC_ACTIONID_RUNWIZ_REGISTRATION = sclibPINVOKE.SC_ACTIONID_RUNWIZ_REGISTRATION_get();
  public static readonly string SC_ACTIONID_RUNWIZ_SHAREUSAGEDATA = sclibPINVOKE.SC_ACTIONID_RUNWIZ_SHAREUSAGEDATA_get();
  public static readonly string SC_ACTIONID_RUNWIZ_CREATESTEREOPAIR = sclibPINVOKE.SC_ACTIONID_RUNWIZ_CREATESTEREOPAIR_get();
  public static readonly string SC_ACTIONID_RUNWIZ_SUBMITDIAGNOSTICS = sclibPINVOKE.SC_ACTIONID_RUNWIZ_SUBMITDIAGNOSTICS_get();
  public static readonly string SC_ACTIONID_RUNWIZ_MUSICSERVICE_ADD = sclibPINVOKE.SC_ACTIONID_RUNWIZ_MUSICSERVICE_ADD_get();
  public static readonly string SC_ACTIONID_RUNWIZ_MUSICSERVICE_SUBSCRIBE = sclibPINVOKE.SC_ACTIONID_RUNWIZ_MUSICSERVICE_SUBSCRIBE_get();
  public static readonly string SC_ACTIONID_RUNWIZ_MUSICSERVICE_CHANGEPASSWORD = sclibPINVOKE.SC_ACTIONID_RUNWIZ_MUSICSERVICE_CHANGEPASSWORD_get();
  public static readonly string SC_ACTIONID_RUNWIZ_MUSICSERVICE_REPLACE = sclibPINVOKE.SC_ACTIONID_RUNWIZ_MUSICSERVICE_REPLACE_get();
  public static readonly string SC_ACTIONID_DISPLAY_CUSTOM_CONTROL = sclibPINVOKE.SC_ACTIONID_DISPLAY_CUSTOM_CONTROL_get();
  public static readonly string SC_ACTIONID_CUSTOMCTL_ABOUTSONOS = sclibPINVOKE.SC_ACTIONID_CUSTOMCTL_ABOUTSONOS_get();
  public static readonly string SC_ACTIONID_CUSTOMCTL_MUSICEQ = sclibPINVOKE.SC_ACTIONID_CUSTOMCTL_MUSICEQ_get();
  public static readonly string SC_ACTIONID_CUSTOMCTL_SUBEQ = sclibPINVOKE.SC_ACTIONID_CUSTOMCTL_SUBEQ_get();
  public static readonly string SC_ACTIONID_CUSTOMCTL_RESETCONTROLLER = sclibPINVOKE.SC_ACTIONID_CUSTOMCTL_RESETCONTROLLER_get();
  public static readonly string SC_ACTIONID_CUSTOMCTL_ALARMFREQUENCY = sclibPINVOKE.SC_ACTIONID_CUSTOMCTL_ALARMFREQUENCY_get();
  public static readonly string SC_ACTIONID_CUSTOMCTL_ADDSHARE = sclibPINVOKE.SC_ACTIONID_CUSTOMCTL_ADDSHARE_get();
  public static readonly string SC_ACTIONID_RENAME_DEVICE = sclibPINVOKE.SC_ACTIONID_RENAME_DEVICE_get();
  public static readonly string SC_ACTIONID_TOGGLE_BOOL_SETTING = sclibPINVOKE.SC_ACTIONID_TOGGLE_BOOL_SETTING_get();
  public static readonly string SC_ACTIONID_MENU_SELECT_SETTING = sclibPINVOKE.SC_ACTIONID_MENU_SELECT_SETTING_get();
  public static readonly string SC_ACTIONID_SLIDER_SELECT_SETTING = sclibPINVOKE.SC_ACTIONID_SLIDER_SELECT_SETTING_get();
  public static readonly string SC_ACTIONID_FACTORY_RESET = sclibPINVOKE.SC_ACTIONID_FACTORY_RESET_get();
  public static readonly string SC_ACTIONID_SET_AUTOPLAY_VOLUME = sclibPINVOKE.SC_ACTIONID_SET_AUTOPLAY_VOLUME_get();
  public static readonly string SC_ACTIONID_RENAME_LINEIN = sclibPINVOKE.SC_ACTIONID_RENAME_LINEIN_get();
  public static readonly string SC_ACTIONID_SEPARATE_PAIR = sclibPINVOKE.SC_ACTIONID_SEPARATE_PAIR_get();
  public static readonly string SC_ACTIONID_RENAME_PANDORA = sclibPINVOKE.SC_ACTIONID_RENAME_PANDORA_get();
  public static readonly string SC_ACTIONID_RENAME_ITEM = sclibPINVOKE.SC_ACTIONID_RENAME_ITEM_get();
  public static readonly string SC_ACTIONID_UPDATE_MUSIC_INDEX = sclibPINVOKE.SC_ACTIONID_UPDATE_MUSIC_INDEX_get();
  public static readonly string SC_ACTIONID_SET_DATETIME = sclibPINVOKE.SC_ACTIONID_SET_DATETIME_get();
  public static readonly string SC_ACTIONID_SAVE_ALARM = sclibPINVOKE.SC_ACTIONID_SAVE_ALARM_get();
  public static readonly string SC_ACTIONID_NEW_ALARM = sclibPINVOKE.SC_ACTIONID_NEW_ALARM_get();
  public static readonly string SC_ACTIONID_DELETE_ALARM = sclibPINVOKE.SC_ACTIONID_DELETE_ALARM_get();
  public static readonly string SC_ACTIONID_REMOVE_TRIAL = sclibPINVOKE.SC_ACTIONID_REMOVE_TRIAL_get();
  public static readonly string SC_ACTIONID_REMOVE_SERVICE = sclibPINVOKE.SC_ACTIONID_REMOVE_SERVICE_get();
  public static readonly string SC_ACTIONID_TOGGLE_SCROBBLE = sclibPINVOKE.SC_ACTIONID_TOGGLE_SCROBBLE_get();
  public static readonly string SCACTN_PROP_SETTINGSUSERINPUT = sclibPINVOKE.SCACTN_PROP_SETTINGSUSERINPUT_get();
  public static readonly string SCACTN_PROP_SETTINGSUSERINPUT_EXTRA = sclibPINVOKE.SCACTN_PROP_SETTINGSUSERINPUT_EXTRA_get();
  public static readonly string SCACTN_BOOL_SETTINGSUSERINPUT_IS_ID = sclibPINVOKE.SCACTN_BOOL_SETTINGSUSERINPUT_IS_ID_get();
  public static readonly string SCRUNWIZARDITEMPROP_WIZARD_URI = sclibPINVOKE.SCRUNWIZARDITEMPROP_WIZARD_URI_get();
  public static readonly string SCIACTION_ON_GROUP_DESCRIPTOR_INTERFACE = sclibPINVOKE.SCIACTION_ON_GROUP_DESCRIPTOR_INTERFACE_get();
  public static readonly string SC_ACTIONID_PLAY_NOW = sclibPINVOKE.SC_ACTIONID_PLAY_NOW_get();
  public static readonly string SC_ACTIONID_PLAYMENU = sclibPINVOKE.SC_ACTIONID_PLAYMENU_get();
  public static readonly string SC_ACTIONID_PANDORA_CREATEPLAY_STATION = sclibPINVOKE.SC_ACTIONID_PANDORA_CREATEPLAY_STATION_get();
  public static readonly string SC_ACTIONID_DOCK_PLAY_NOW = sclibPINVOKE.SC_ACTIONID_DOCK_PLAY_NOW_get();
  public static readonly string SC_ACTIONID_PLAYMENU_PLAY_NOW = sclibPINVOKE.SC_ACTIONID_PLAYMENU_PLAY_NOW_get();
  public static readonly string SC_ACTIONID_PLAYMENU_PLAY_NEXT = sclibPINVOKE.SC_ACTIONID_PLAYMENU_PLAY_NEXT_get();
  public static readonly string SC_ACTIONID_PLAYMENU_REPLACE_QUEUE = sclibPINVOKE.SC_ACTIONID_PLAYMENU_REPLACE_QUEUE_get();
  public static readonly string SC_ACTIONID_PLAYMENU_ADD_TO_QUEUE = sclibPINVOKE.SC_ACTIONID_PLAYMENU_ADD_TO_QUEUE_get();
  public static readonly string SC_ACTIONID_SELITEMS_PLAY_NOW = sclibPINVOKE.SC_ACTIONID_SELITEMS_PLAY_NOW_get();
  public static readonly string SC_ACTIONID_SELITEMS_ADD_TO_QUEUE = sclibPINVOKE.SC_ACTIONID_SELITEMS_ADD_TO_QUEUE_get();
  public static readonly string SC_ACTIONID_SELITEMS_ADD_TO_QUEUE_AT_IDX = sclibPINVOKE.SC_ACTIONID_SELITEMS_ADD_TO_QUEUE_AT_IDX_get();
  public static readonly string SC_ACTIONID_SELITEMS_PLAY_NEXT = sclibPINVOKE.SC_ACTIONID_SELITEMS_PLAY_NEXT_get();
  public static readonly string SC_ACTIONID_SELITEMS_REPLACE_QUEUE = sclibPINVOKE.SC_ACTIONID_SELITEMS_REPLACE_QUEUE_get();
  public static readonly string SCIACTION_ADD_TO_QUEUE_AT_NUMBER_DESCRIPTOR_INTERFACE = sclibPINVOKE.SCIACTION_ADD_TO_QUEUE_AT_NUMBER_DESCRIPTOR_INTERFACE_get();
  public static readonly string SC_ACTIONID_ADD_TO_QUEUE_AT_NUMBER = sclibPINVOKE.SC_ACTIONID_ADD_TO_QUEUE_AT_NUMBER_get();
  public static readonly string SCIACTION_WITH_STRING_DESCRIPTOR_INTERFACE = sclibPINVOKE.SCIACTION_WITH_STRING_DESCRIPTOR_INTERFACE_get();
  public static readonly string SCIACTION_WITH_BOOL_DESCRIPTOR_INTERFACE = sclibPINVOKE.SCIACTION_WITH_BOOL_DESCRIPTOR_INTERFACE_get();
  public static readonly string SC_ACTIONID_SHOW_INFOVIEW = sclibPINVOKE.SC_ACTIONID_SHOW_INFOVIEW_get();
  public static readonly string SCIACTION_WITH_INT_DESCRIPTOR_INTERFACE = sclibPINVOKE.SCIACTION_WITH_INT_DESCRIPTOR_INTERFACE_get();
  public static readonly string SCIACTION_ON_ALARM_DESCRIPTOR_INTERFACE = sclibPINVOKE.SCIACTION_ON_ALARM_DESCRIPTOR_INTERFACE_get();
  public static readonly string SC_ACTIONID_SET_MUSIC_FOR_ALARM = sclibPINVOKE.SC_ACTIONID_SET_MUSIC_FOR_ALARM_get();
  /// <summary>
  /// Filter-name fields, read from the native side like the others.
  /// </summary>
  public static readonly string SC_ACTION_FILTERNAME_ALL = sclibPINVOKE.SC_ACTION_FILTERNAME_ALL_get();
  public static readonly string SC_ACTION_FILTERNAME_DEFAULT = sclibPINVOKE.SC_ACTION_FILTERNAME_DEFAULT_get();
  public static readonly string SC_ACTION_FILTERNAME_EDIT = sclibPINVOKE.SC_ACTION_FILTERNAME_EDIT_get();
  public static readonly string SC_ACTION_FILTERNAME_PUSH = sclibPINVOKE.SC_ACTION_FILTERNAME_PUSH_get();
  public static readonly string SC_ACTION_FILTERNAME_SETTINGS = sclibPINVOKE.SC_ACTION_FILTERNAME_SETTINGS_get();
  public static readonly string SC_ACTION_FILTERNAME_CONTEXTMENU = sclibPINVOKE.SC_ACTION_FILTERNAME_CONTEXTMENU_get();
  public static readonly string SCIACTIONFACTORY_INTERFACE = sclibPINVOKE.SCIACTIONFACTORY_INTERFACE_get();
  public static readonly string SCACTN_INTPROP_MENU_SELECTED_INDEX = sclibPINVOKE.SCACTN_INTPROP_MENU_SELECTED_INDEX_get();
  public static readonly string SCACTN_BOOLPROP_MENU_CANCEL = sclibPINVOKE.SCACTN_BOOLPROP_MENU_CANCEL_get();
  public static readonly string SCACTN_STRPROP_TEXT_INPUT = sclibPINVOKE.SCACTN_STRPROP_TEXT_INPUT_get();
  public static readonly string SCACTN_STRPROP_TEXT_INPUT_2 = sclibPINVOKE.SCACTN_STRPROP_TEXT_INPUT_2_get();
  public static readonly string SCACTN_INTPROP_INTEGER_INPUT = sclibPINVOKE.SCACTN_INTPROP_INTEGER_INPUT_get();
  public static readonly string SCACTN_INTPROP_ICON_ID_INPUT = sclibPINVOKE.SCACTN_INTPROP_ICON_ID_INPUT_get();
  public static readonly string SCACTN_STRPROP_DEVICEID = sclibPINVOKE.SCACTN_STRPROP_DEVICEID_get();
  public static readonly string SCACTN_INTPROP_WIZARDEXITCODE = sclibPINVOKE.SCACTN_INTPROP_WIZARDEXITCODE_get();
  public static readonly string SCACTN_BOOLPROP_UI_TRIM_WHITESPACE = sclibPINVOKE.SCACTN_BOOLPROP_UI_TRIM_WHITESPACE_get();
  public static readonly string SCACTN_INTPROP_DATE_DAY = sclibPINVOKE.SCACTN_INTPROP_DATE_DAY_get();
  public static readonly string SCACTN_INTPROP_DATE_MONTH = sclibPINVOKE.SCACTN_INTPROP_DATE_MONTH_get();
  public static readonly string SCACTN_INTPROP_DATE_YEAR = sclibPINVOKE.SCACTN_INTPROP_DATE_YEAR_get();
  public static readonly string SCACTN_INTPROP_TIME_HOURS = sclibPINVOKE.SCACTN_INTPROP_TIME_HOURS_get();
  public static readonly string SCACTN_INTPROP_TIME_MINUTES = sclibPINVOKE.SCACTN_INTPROP_TIME_MINUTES_get();
  public static readonly string SCACTN_INTPROP_TIME_SECONDS = sclibPINVOKE.SCACTN_INTPROP_TIME_SECONDS_get();
  public static readonly string SCACTN_INTPROP_ALARMID = sclibPINVOKE.SCACTN_INTPROP_ALARMID_get();
  public static readonly string SCIALARM_INTERFACE = sclibPINVOKE.SCIALARM_INTERFACE_get();
  /// <summary>
  /// Two kinds of event field appear from here on: bare event names such as this one, and
  /// interface-prefixed names such as SCIALARM_ONITEMCHANGED_EVENT. They are separate native
  /// values, so keep using whichever one the subscribing code expects.
  /// </summary>
  public static readonly string ONITEMCHANGED_EVENT = sclibPINVOKE.ONITEMCHANGED_EVENT_get();
  public static readonly string SCIALARM_ONITEMCHANGED_EVENT = sclibPINVOKE.SCIALARM_ONITEMCHANGED_EVENT_get();
  public static readonly string SCIALARMMUSICBROWSEITEM_INTERFACE = sclibPINVOKE.SCIALARMMUSICBROWSEITEM_INTERFACE_get();
  public static readonly string SCIALARMMANAGER_INTERFACE = sclibPINVOKE.SCIALARMMANAGER_INTERFACE_get();
  public static readonly string ONALARMSCHANGED_EVENT = sclibPINVOKE.ONALARMSCHANGED_EVENT_get();
  public static readonly string ONRUNALARM_EVENT = sclibPINVOKE.ONRUNALARM_EVENT_get();
  public static readonly string SCIALARMMANAGER_ONALARMSCHANGED_EVENT = sclibPINVOKE.SCIALARMMANAGER_ONALARMSCHANGED_EVENT_get();
  public static readonly string SCIALARMMANAGER_ONRUNALARM_EVENT = sclibPINVOKE.SCIALARMMANAGER_ONRUNALARM_EVENT_get();
  public static readonly string SCIARTWORKCACHEMANAGER_INTERFACE = sclibPINVOKE.SCIARTWORKCACHEMANAGER_INTERFACE_get();
  public static readonly string SCIARTWORKCACHE_INTERFACE = sclibPINVOKE.SCIARTWORKCACHE_INTERFACE_get();
  public static readonly string SCILOGOARTWORKCACHE_INTERFACE = sclibPINVOKE.SCILOGOARTWORKCACHE_INTERFACE_get();
  public static readonly string SCIARTWORKDATA_INTERFACE = sclibPINVOKE.SCIARTWORKDATA_INTERFACE_get();
  public static readonly string ONARTWORKDATACHANGED_EVENT = sclibPINVOKE.ONARTWORKDATACHANGED_EVENT_get();
  public static readonly string SCIARTWORKDATA_ONARTWORKDATACHANGED_EVENT = sclibPINVOKE.SCIARTWORKDATA_ONARTWORKDATACHANGED_EVENT_get();
  public static readonly string SCIAUDIBLEMANAGER_INTERFACE = sclibPINVOKE.SCIAUDIBLEMANAGER_INTERFACE_get();
  public static readonly string SCICOUNTRYLIST_INTERFACE = sclibPINVOKE.SCICOUNTRYLIST_INTERFACE_get();
  public static readonly string SCICOUNTRY_INTERFACE = sclibPINVOKE.SCICOUNTRY_INTERFACE_get();
  public static readonly string SCIDATA_INTERFACE = sclibPINVOKE.SCIDATA_INTERFACE_get();
  public static readonly string SCIAUDIODATA_INTERFACE = sclibPINVOKE.SCIAUDIODATA_INTERFACE_get();
  /// <summary>
  /// Read from native as an int index, not a string identifier.
  /// </summary>
  public static readonly int SCITIMEZONE_GMT_IX = sclibPINVOKE.SCITIMEZONE_GMT_IX_get();
  public static readonly string SCIDATETIMEMANAGER_INTERFACE = sclibPINVOKE.SCIDATETIMEMANAGER_INTERFACE_get();
  public static readonly string ONTIMEGENERATIONCHANGED_EVENT = sclibPINVOKE.ONTIMEGENERATIONCHANGED_EVENT_get();
  public static readonly string SCIDATETIMEMANAGER_ONTIMEGENERATIONCHANGED_EVENT = sclibPINVOKE.SCIDATETIMEMANAGER_ONTIMEGENERATIONCHANGED_EVENT_get();
  public static readonly string ONTIMEFORMATCHANGED_EVENT = sclibPINVOKE.ONTIMEFORMATCHANGED_EVENT_get();
  public static readonly string SCIDATETIMEMANAGER_ONTIMEFORMATCHANGED_EVENT = sclibPINVOKE.SCIDATETIMEMANAGER_ONTIMEFORMATCHANGED_EVENT_get();
  public static readonly string ONDATEFORMATCHANGED_EVENT = sclibPINVOKE.ONDATEFORMATCHANGED_EVENT_get();
  public static readonly string SCIDATETIMEMANAGER_ONDATEFORMATCHANGED_EVENT = sclibPINVOKE.SCIDATETIMEMANAGER_ONDATEFORMATCHANGED_EVENT_get();
  public static readonly string ONTIMESTATUSCHANGED_EVENT = sclibPINVOKE.ONTIMESTATUSCHANGED_EVENT_get();
  public static readonly string SCIDATETIMEMANAGER_ONTIMESTATUSCHANGED_EVENT = sclibPINVOKE.SCIDATETIMEMANAGER_ONTIMESTATUSCHANGED_EVENT_get();
  public static readonly string ONTIMEZONECHANGED_EVENT = sclibPINVOKE.ONTIMEZONECHANGED_EVENT_get();
  public static readonly string SCIDATETIMEMANAGER_ONTIMEZONECHANGED_EVENT = sclibPINVOKE.SCIDATETIMEMANAGER_ONTIMEZONECHANGED_EVENT_get();
  public static readonly string ONTIMESERVERCHANGED_EVENT = sclibPINVOKE.ONTIMESERVERCHANGED_EVENT_get();
  public static readonly string SCIDATETIMEMANAGER_ONTIMESERVERCHANGED_EVENT = sclibPINVOKE.SCIDATETIMEMANAGER_ONTIMESERVERCHANGED_EVENT_get();
  public static readonly string SCIDEALERMODE_INTERFACE = sclibPINVOKE.SCIDEALERMODE_INTERFACE_get();
  public static readonly string SCIDEVICE_INTERFACE = sclibPINVOKE.SCIDEVICE_INTERFACE_get();
  public static readonly string SC_DEVICE_ICONURI_PREFIX = sclibPINVOKE.SC_DEVICE_ICONURI_PREFIX_get();
  public static readonly string SCIDEVICEAUTOPLAY_INTERFACE = sclibPINVOKE.SCIDEVICEAUTOPLAY_INTERFACE_get();
  public static readonly string SCIDEVICELINEIN_INTERFACE = sclibPINVOKE.SCIDEVICELINEIN_INTERFACE_get();
  public static readonly string SCIDEVICELINEOUT_INTERFACE = sclibPINVOKE.SCIDEVICELINEOUT_INTERFACE_get();
  public static readonly string SCIDEVICEMUSICEQUALIZATION_INTERFACE = sclibPINVOKE.SCIDEVICEMUSICEQUALIZATION_INTERFACE_get();
  public static readonly string ONFIXEDOUTPUT_EVENT = sclibPINVOKE.ONFIXEDOUTPUT_EVENT_get();
  public static readonly string ONBALANCELEVELCHANGED_EVENT = sclibPINVOKE.ONBALANCELEVELCHANGED_EVENT_get();
  public static readonly string ONTREBLELEVELCHANGED_EVENT = sclibPINVOKE.ONTREBLELEVELCHANGED_EVENT_get();
  public static readonly string ONBASSLEVELCHANGED_EVENT = sclibPINVOKE.ONBASSLEVELCHANGED_EVENT_get();
  public static readonly string ONLOUDNESSCHANGED_EVENT = sclibPINVOKE.ONLOUDNESSCHANGED_EVENT_get();
  public static readonly string ONSUBGAINCHANGED_EVENT = sclibPINVOKE.ONSUBGAINCHANGED_EVENT_get();
  public static readonly string ONCROSSOVERCHANGED_EVENT = sclibPINVOKE.ONCROSSOVERCHANGED_EVENT_get();
  public static readonly string ONSUBPOLARITYCHANGED_EVENT = sclibPINVOKE.ONSUBPOLARITYCHANGED_EVENT_get();
  public static readonly string ONSUBENABLEDCHANGED_EVENT = sclibPINVOKE.ONSUBENABLEDCHANGED_EVENT_get();
  public static readonly string SCIDEVICEMUSICEQUALIZATION_ONFIXEDOUTPUT_EVENT = sclibPINVOKE.SCIDEVICEMUSICEQUALIZATION_ONFIXEDOUTPUT_EVENT_get();
  public static readonly string SCIDEVICEMUSICEQUALIZATION_ONBALANCELEVELCHANGED_EVENT = sclibPINVOKE.SCIDEVICEMUSICEQUALIZATION_ONBALANCELEVELCHANGED_EVENT_get();
  public static readonly string SCIDEVICEMUSICEQUALIZATION_ONTREBLELEVELCHANGED_EVENT = sclibPINVOKE.SCIDEVICEMUSICEQUALIZATION_ONTREBLELEVELCHANGED_EVENT_get();
  public static readonly string SCIDEVICEMUSICEQUALIZATION_ONBASSLEVELCHANGED_EVENT = sclibPINVOKE.SCIDEVICEMUSICEQUALIZATION_ONBASSLEVELCHANGED_EVENT_get();
  public static readonly string SCIDEVICEMUSICEQUALIZATION_ONLOUDNESSCHANGED_EVENT = sclibPINVOKE.SCIDEVICEMUSICEQUALIZATION_ONLOUDNESSCHANGED_EVENT_get();
  public static readonly string SCIDEVICEMUSICEQUALIZATION_ONSUBGAINCHANGED_EVENT = sclibPINVOKE.SCIDEVICEMUSICEQUALIZATION_ONSUBGAINCHANGED_EVENT_get();
  public static readonly string SCIDEVICEMUSICEQUALIZATION_ONCROSSOVERCHANGED_EVENT = sclibPINVOKE.SCIDEVICEMUSICEQUALIZATION_ONCROSSOVERCHANGED_EVENT_get();
  public static readonly string SCIDEVICEMUSICEQUALIZATION_ONSUBPOLARITYCHANGED_EVENT = sclibPINVOKE.SCIDEVICEMUSICEQUALIZATION_ONSUBPOLARITYCHANGED_EVENT_get();
  public static readonly string SCIDEVICEMUSICEQUALIZATION_ONSUBENABLEDCHANGED_EVENT = sclibPINVOKE.SCIDEVICEMUSICEQUALIZATION_ONSUBENABLEDCHANGED_EVENT_get();
  public static readonly string SCIDEBUG_INTERFACE = sclibPINVOKE.SCIDEBUG_INTERFACE_get();
  public static readonly string SCIENUMERABLE_INTERFACE = sclibPINVOKE.SCIENUMERABLE_INTERFACE_get();
  public static readonly string SCIENUMERATOR_INTERFACE = sclibPINVOKE.SCIENUMERATOR_INTERFACE_get();
  public static readonly string SCIHOUSEHOLD_INTERFACE = sclibPINVOKE.SCIHOUSEHOLD_INTERFACE_get();
  public static readonly string ONZONEGROUPSCHANGED_EVENT = sclibPINVOKE.ONZONEGROUPSCHANGED_EVENT_get();
  public static readonly string ONCURRENTZONEGROUPCHANGED_EVENT = sclibPINVOKE.ONCURRENTZONEGROUPCHANGED_EVENT_get();
  public static readonly string ONSEARCHABLESLISTCHANGED_EVENT = sclibPINVOKE.ONSEARCHABLESLISTCHANGED_EVENT_get();
  public static readonly string ONASSOCIATEDDEVICECHANGED_EVENT = sclibPINVOKE.ONASSOCIATEDDEVICECHANGED_EVENT_get();
  public static readonly string SCIHOUSEHOLD_ONZONEGROUPSCHANGED_EVENT = sclibPINVOKE.SCIHOUSEHOLD_ONZONEGROUPSCHANGED_EVENT_get();
  public static readonly string SCIHOUSEHOLD_ONCURRENTZONEGROUPCHANGED_EVENT = sclibPINVOKE.SCIHOUSEHOLD_ONCURRENTZONEGROUPCHANGED_EVENT_get();
  public static readonly string SCIHOUSEHOLD_ONSEARCHABLESLISTCHANGED_EVENT = sclibPINVOKE.SCIHOUSEHOLD_ONSEARCHABLESLISTCHANGED_EVENT_get();
  public static readonly string SCIHOUSEHOLD_ONASSOCIATEDDEVICECHANGED_EVENT = sclibPINVOKE.SCIHOUSEHOLD_ONASSOCIATEDDEVICECHANGED_EVENT_get();
  public static readonly string SCIINDEXMANAGER_INTERFACE = sclibPINVOKE.SCIINDEXMANAGER_INTERFACE_get();
  public static readonly string ONINDEX_EVENT = sclibPINVOKE.ONINDEX_EVENT_get();
  public static readonly string ONINDEXERROR_EVENT = sclibPINVOKE.ONINDEXERROR_EVENT_get();
  public static readonly string ONINDEXTIMECHANGED_EVENT = sclibPINVOKE.ONINDEXTIMECHANGED_EVENT_get();
  public static readonly string SCIINDEXMANAGER_ONINDEX_EVENT = sclibPINVOKE.SCIINDEXMANAGER_ONINDEX_EVENT_get();
  public static readonly string SCIINDEXMANAGER_ONINDEXERROR_EVENT = sclibPINVOKE.SCIINDEXMANAGER_ONINDEXERROR_EVENT_get();
  public static readonly string SCIINDEXMANAGER_ONINDEXTIMECHANGED_EVENT = sclibPINVOKE.SCIINDEXMANAGER_ONINDEXTIMECHANGED_EVENT_get();
  public static readonly string SCIINFOVIEWHEADERDATASOURCE_INTERFACE = sclibPINVOKE.SCIINFOVIEWHEADERDATASOURCE_INTERFACE_get();
  public static readonly string ONCHANGED_EVENT = sclibPINVOKE.ONCHANGED_EVENT_get();
  public static readonly string SCIINFOVIEWHEADERDATASOURCE_ONCHANGED_EVENT = sclibPINVOKE.SCIINFOVIEWHEADERDATASOURCE_ONCHANGED_EVENT_get();
  public static readonly string SCIINPUT_INTERFACE = sclibPINVOKE.SCIINPUT_INTERFACE_get();
  public static readonly string SCISTRINGINPUT_INTERFACE = sclibPINVOKE.SCISTRINGINPUT_INTERFACE_get();
  public static readonly string SCIINPUTVALIDATIONCB_INTERFACE = sclibPINVOKE.SCIINPUTVALIDATIONCB_INTERFACE_get();
  public static readonly string SCIINPUTWITHASYNCVALIDATION_INTERFACE = sclibPINVOKE.SCIINPUTWITHASYNCVALIDATION_INTERFACE_get();
  public static readonly string SCILIBRARY_INTERFACE = sclibPINVOKE.SCILIBRARY_INTERFACE_get();
  public static readonly string SCINETWORKMANAGEMENT_INTERFACE = sclibPINVOKE.SCINETWORKMANAGEMENT_INTERFACE_get();
  public static readonly string SCINOWPLAYING_INTERFACE = sclibPINVOKE.SCINOWPLAYING_INTERFACE_get();
  public static readonly string ONMUSICCHANGED_EVENT = sclibPINVOKE.ONMUSICCHANGED_EVENT_get();
  public static readonly string ONALARMRUNNINGCHANGED_EVENT = sclibPINVOKE.ONALARMRUNNINGCHANGED_EVENT_get();
  public static readonly string ONSNOOZERUNNINGCHANGED_EVENT = sclibPINVOKE.ONSNOOZERUNNINGCHANGED_EVENT_get();
  public static readonly string ONSLEEPTIMERGENERATIONCHANGED_EVENT = sclibPINVOKE.ONSLEEPTIMERGENERATIONCHANGED_EVENT_get();
  public static readonly string SCINOWPLAYING_ONMUSICCHANGED_EVENT = sclibPINVOKE.SCINOWPLAYING_ONMUSICCHANGED_EVENT_get();
  public static readonly string SCINOWPLAYING_ONALARMRUNNINGCHANGED_EVENT = sclibPINVOKE.SCINOWPLAYING_ONALARMRUNNINGCHANGED_EVENT_get();
  public static readonly string SCINOWPLAYING_ONSNOOZERUNNINGCHANGED_EVENT = sclibPINVOKE.SCINOWPLAYING_ONSNOOZERUNNINGCHANGED_EVENT_get();
  public static readonly string SCINOWPLAYING_ONSLEEPTIMERGENERATIONCHANGED_EVENT = sclibPINVOKE.SCINOWPLAYING_ONSLEEPTIMERGENERATIONCHANGED_EVENT_get();
  public static readonly string SCALBUMART_PANDORATHUMBSUP = sclibPINVOKE.SCALBUMART_PANDORATHUMBSUP_get();
  public static readonly string SCALBUMART_PANDORATHUMBSDOWN = sclibPINVOKE.SCALBUMART_PANDORATHUMBSDOWN_get();
  public static readonly string SCALBUMART_PANDORATHUMBSUP_EMPTY = sclibPINVOKE.SCALBUMART_PANDORATHUMBSUP_EMPTY_get();
  public static readonly string SCALBUMART_PANDORATHUMBSDOWN_EMPTY = sclibPINVOKE.SCALBUMART_PANDORATHUMBSDOWN_EMPTY_get();
  public static readonly string SCALBUMART_LASTFMLOVE = sclibPINVOKE.SCALBUMART_LASTFMLOVE_get();
  public static readonly string SCALBUMART_LASTFMBAN = sclibPINVOKE.SCALBUMART_LASTFMBAN_get();
  public static readonly string SCINOWPLAYINGRATINGS_INTERFACE = sclibPINVOKE.SCINOWPLAYINGRATINGS_INTERFACE_get();
  public static readonly string SCINOWPLAYINGSLEEPTIMER_INTERFACE = sclibPINVOKE.SCINOWPLAYINGSLEEPTIMER_INTERFACE_get();
  public static readonly string SCINOWPLAYINGSOURCE_INTERFACE = sclibPINVOKE.SCINOWPLAYINGSOURCE_INTERFACE_get();
  public static readonly string SCALBUMART_LOGO_TUNEIN = sclibPINVOKE.SCALBUMART_LOGO_TUNEIN_get();
  public static readonly string SCINOWPLAYINGTRANSPORT_INTERFACE = sclibPINVOKE.SCINOWPLAYINGTRANSPORT_INTERFACE_get();
  public static readonly string SCINOWPLAYINGTRANSPORT_SEEK_RELATIVE_TIME = sclibPINVOKE.SCINOWPLAYINGTRANSPORT_SEEK_RELATIVE_TIME_get();
  public static readonly string SCINOWPLAYINGTRANSPORT_SEEK_TRACK_NUMBER = sclibPINVOKE.SCINOWPLAYINGTRANSPORT_SEEK_TRACK_NUMBER_get();
  public static readonly string SCINOWPLAYINGTRANSPORT_SEEK_SECTION_NUMBER = sclibPINVOKE.SCINOWPLAYINGTRANSPORT_SEEK_SECTION_NUMBER_get();
  public static readonly string SCIPANDORARESULTS_INTERFACE = sclibPINVOKE.SCIPANDORARESULTS_INTERFACE_get();
  public static readonly string SCIOPFACTORY_INTERFACE = sclibPINVOKE.SCIOPFACTORY_INTERFACE_get();
  public static readonly string SCIGETABOUTSONOSSTRINGCB_INTERFACE = sclibPINVOKE.SCIGETABOUTSONOSSTRINGCB_INTERFACE_get();
  public static readonly string SCIOPGETABOUTSONOSSTRING_INTERFACE = sclibPINVOKE.SCIOPGETABOUTSONOSSTRING_INTERFACE_get();
  public static readonly string SCIOPSYSTEMPROPERTYGETSTRING_INTERFACE = sclibPINVOKE.SCIOPSYSTEMPROPERTYGETSTRING_INTERFACE_get();
  public static readonly string SCIOPGETUSAGEDATASHAREOPTION_INTERFACE = sclibPINVOKE.SCIOPGETUSAGEDATASHAREOPTION_INTERFACE_get();
  public static readonly string SCIOPGETTRACKPOSITIONINFO_INTERFACE = sclibPINVOKE.SCIOPGETTRACKPOSITIONINFO_INTERFACE_get();
  public static readonly string SCIOPLOADALBUMART_INTERFACE = sclibPINVOKE.SCIOPLOADALBUMART_INTERFACE_get();
  public static readonly string SCIOPLOADLOGO_INTERFACE = sclibPINVOKE.SCIOPLOADLOGO_INTERFACE_get();
  public static readonly string SCIOPREGEMAILOPTIN_INTERFACE = sclibPINVOKE.SCIOPREGEMAILOPTIN_INTERFACE_get();
  public static readonly string SCIVALIDATESERVICECREDENTIALS_INTERFACE = sclibPINVOKE.SCIVALIDATESERVICECREDENTIALS_INTERFACE_get();
  public static readonly string SCIOPAUDIOINGETAUDIOINPUTATTRIBUTES_INTERFACE = sclibPINVOKE.SCIOPAUDIOINGETAUDIOINPUTATTRIBUTES_INTERFACE_get();
  public static readonly string SCIOPAUDIOINGETLINEINLEVEL_INTERFACE = sclibPINVOKE.SCIOPAUDIOINGETLINEINLEVEL_INTERFACE_get();
  public static readonly string SCIOPAVTRANSPORTGETPOSITIONINFO_INTERFACE = sclibPINVOKE.SCIOPAVTRANSPORTGETPOSITIONINFO_INTERFACE_get();
  public static readonly string SCIOPAVTRANSPORTGETREMAININGSLEEPTIMERDURATION_INTERFACE = sclibPINVOKE.SCIOPAVTRANSPORTGETREMAININGSLEEPTIMERDURATION_INTERFACE_get();
  public static readonly string SCIOPDEVICEPROPERTIESGETLEDSTATE_INTERFACE = sclibPINVOKE.SCIOPDEVICEPROPERTIESGETLEDSTATE_INTERFACE_get();
  public static readonly string SCIOPDEVICEPROPERTIESGETAUTOPLAYLINKEDZONES_INTERFACE = sclibPINVOKE.SCIOPDEVICEPROPERTIESGETAUTOPLAYLINKEDZONES_INTERFACE_get();
  public static readonly string SCIOPDEVICEPROPERTIESGETAUTOPLAYROOMUUID_INTERFACE = sclibPINVOKE.SCIOPDEVICEPROPERTIESGETAUTOPLAYROOMUUID_INTERFACE_get();
  public static readonly string SCIOPDEVICEPROPERTIESGETAUTOPLAYVOLUME_INTERFACE = sclibPINVOKE.SCIOPDEVICEPROPERTIESGETAUTOPLAYVOLUME_INTERFACE_get();
  public static readonly string SCIOPDEVICEPROPERTIESGETUSEAUTOPLAYVOLUME_INTERFACE = sclibPINVOKE.SCIOPDEVICEPROPERTIESGETUSEAUTOPLAYVOLUME_INTERFACE_get();
  public static readonly string SCIOPRENDERINGCONTROLGETSUPPORTSOUTPUTFIXED_INTERFACE = sclibPINVOKE.SCIOPRENDERINGCONTROLGETSUPPORTSOUTPUTFIXED_INTERFACE_get();
  public static readonly string SCIOPRENDERINGCONTROLGETOUTPUTFIXED_INTERFACE = sclibPINVOKE.SCIOPRENDERINGCONTROLGETOUTPUTFIXED_INTERFACE_get();
  public static readonly string SCIPROPERTYBAG_INTERFACE = sclibPINVOKE.SCIPROPERTYBAG_INTERFACE_get();
  public static readonly string ONSTATECHANGED_EVENT = sclibPINVOKE.ONSTATECHANGED_EVENT_get();
  public static readonly string ONSTATETRANSITIONSENABLED_EVENT = sclibPINVOKE.ONSTATETRANSITIONSENABLED_EVENT_get();
  /// <summary>
  /// The wizard exit codes, wizard states and string ids below are ints supplied by the native
  /// side. Their numeric values are fixed only at run time, so switch logic must compare against
  /// these fields rather than constants.
  /// </summary>
  public static readonly int SC_WIZ_EXITCODE_DEFAULT = sclibPINVOKE.SC_WIZ_EXITCODE_DEFAULT_get();
  public static readonly int SC_WIZ_EXITCODE_CANCELED = sclibPINVOKE.SC_WIZ_EXITCODE_CANCELED_get();
  public static readonly int SC_WIZSTATE_UNKNOWN = sclibPINVOKE.SC_WIZSTATE_UNKNOWN_get();
  public static readonly int SC_WIZSTATE_INIT = sclibPINVOKE.SC_WIZSTATE_INIT_get();
  public static readonly int SC_WIZSTATE_COMPLETE = sclibPINVOKE.SC_WIZSTATE_COMPLETE_get();
  public static readonly int SC_WIZSTATE_SUBWIZ_INIT = sclibPINVOKE.SC_WIZSTATE_SUBWIZ_INIT_get();
  public static readonly int SC_STRID_PRESENTATION_TITLE = sclibPINVOKE.SC_STRID_PRESENTATION_TITLE_get();
  public static readonly int SC_STRID_PRESENTATION_BODY = sclibPINVOKE.SC_STRID_PRESENTATION_BODY_get();
  public static readonly int SC_STRID_PRESENTATION_ERROR = sclibPINVOKE.SC_STRID_PRESENTATION_ERROR_get();
  public static readonly int SC_WIZSTATE_SUBWIZ_COMPLETE = sclibPINVOKE.SC_WIZSTATE_SUBWIZ_COMPLETE_get();
  public static readonly int SCWIZ_DEFAULT_NEXT_STATE_OPTION = sclibPINVOKE.SCWIZ_DEFAULT_NEXT_STATE_OPTION_get();
  public static readonly string SCIWIZARD_INTERFACE = sclibPINVOKE.SCIWIZARD_INTERFACE_get();
  public static readonly string SCISETUPWIZARD_INTERFACE = sclibPINVOKE.SCISETUPWIZARD_INTERFACE_get();
  public static readonly string SCISETUPWIZARD_ONSTATECHANGED_EVENT = sclibPINVOKE.SCISETUPWIZARD_ONSTATECHANGED_EVENT_get();
  public static readonly string SCISETUPWIZARD_ONSTATETRANSITIONSENABLED_EVENT = sclibPINVOKE.SCISETUPWIZARD_ONSTATETRANSITIONSENABLED_EVENT_get();
  public static readonly int SC_SETUPWIZ_EXITCODE_REGISTRATION_SUCCESSFUL = sclibPINVOKE.SC_SETUPWIZ_EXITCODE_REGISTRATION_SUCCESSFUL_get();
  public static readonly int SC_SETUPWIZ_EXITCODE_REGISTRATION_ERROR = sclibPINVOKE.SC_SETUPWIZ_EXITCODE_REGISTRATION_ERROR_get();
  public static readonly string SCIONLINEUPDATEWIZARD_INTERFACE = sclibPINVOKE.SCIONLINEUPDATEWIZARD_INTERFACE_get();
  public static readonly string ONDEVICEUPDATESTATUSCHANGED_EVENT = sclibPINVOKE.ONDEVICEUPDATESTATUSCHANGED_EVENT_get();
  public static readonly string SCIONLINEUPDATEWIZARD_ONSTATECHANGED_EVENT = sclibPINVOKE.SCIONLINEUPDATEWIZARD_ONSTATECHANGED_EVENT_get();
  public static readonly string SCIONLINEUPDATEWIZARD_ONDEVICEUPDATESTATUSCHANGED_EVENT = sclibPINVOKE.SCIONLINEUPDATEWIZARD_ONDEVICEUPDATESTATUSCHANGED_EVENT_get();
  public static readonly string SCIONLINEUPDATEWIZARD_ONSTATETRANSITIONSENABLED_EVENT = sclibPINVOKE.SCIONLINEUPDATEWIZARD_ONSTATETRANSITIONSENABLED_EVENT_get();
  /// <summary>
  /// The online-update wizard property keys below are strings looked up in wizard property bags.
  /// The mixed-case names mirror the native symbols exactly.
  /// </summary>
  public static readonly string ONLINEUPDATE_WIZPROP_TimeoutInSecs = sclibPINVOKE.ONLINEUPDATE_WIZPROP_TimeoutInSecs_get();
  public static readonly string ONLINEUPDATE_WIZPROP_IntroTitle = sclibPINVOKE.ONLINEUPDATE_WIZPROP_IntroTitle_get();
  public static readonly string ONLINEUPDATE_WIZPROP_IntroBody = sclibPINVOKE.ONLINEUPDATE_WIZPROP_IntroBody_get();
  public static readonly string ONLINEUPDATE_WIZPROP_ChoiceTitle = sclibPINVOKE.ONLINEUPDATE_WIZPROP_ChoiceTitle_get();
  public static readonly string ONLINEUPDATE_WIZPROP_ChoiceBody = sclibPINVOKE.ONLINEUPDATE_WIZPROP_ChoiceBody_get();
  public static readonly string ONLINEUPDATE_WIZPROP_ChoiceContinueLabel = sclibPINVOKE.ONLINEUPDATE_WIZPROP_ChoiceContinueLabel_get();
  public static readonly string ONLINEUPDATE_WIZPROP_ChoiceCancelLabel = sclibPINVOKE.ONLINEUPDATE_WIZPROP_ChoiceCancelLabel_get();
  public static readonly string ONLINEUPDATE_WIZPROP_CurrentDeviceName = sclibPINVOKE.ONLINEUPDATE_WIZPROP_CurrentDeviceName_get();
  public static readonly string ONLINEUPDATE_WIZPROP_CurrentDeviceID = sclibPINVOKE.ONLINEUPDATE_WIZPROP_CurrentDeviceID_get();
  public static readonly string ONLINEUPDATE_WIZPROP_CurrentDeviceStatus = sclibPINVOKE.ONLINEUPDATE_WIZPROP_CurrentDeviceStatus_get();
  public static readonly string ONLINEUPDATE_WIZPROP_CurrentDevicesPercent = sclibPINVOKE.ONLINEUPDATE_WIZPROP_CurrentDevicesPercent_get();
  public static readonly string ONLINEUPDATE_WIZPROP_UpdateResultCode = sclibPINVOKE.ONLINEUPDATE_WIZPROP_UpdateResultCode_get();
  public static readonly string ONLINEUPDATE_WIZPROP_ResultCodeHeaderText = sclibPINVOKE.ONLINEUPDATE_WIZPROP_ResultCodeHeaderText_get();
  public static readonly string ONLINEUPDATE_WIZPROP_ResultCodeBodyText = sclibPINVOKE.ONLINEUPDATE_WIZPROP_ResultCodeBodyText_get();
  public static readonly string ONLINEUPDATE_WIZPROP_IsRegistrationRequired = sclibPINVOKE.ONLINEUPDATE_WIZPROP_IsRegistrationRequired_get();
  public static readonly string ONLINEUPDATE_WIZPROP_IsUsageDataNeeded = sclibPINVOKE.ONLINEUPDATE_WIZPROP_IsUsageDataNeeded_get();
  public static readonly string ONLINEUPDATE_WIZPROP_ShareUsageDataExists = sclibPINVOKE.ONLINEUPDATE_WIZPROP_ShareUsageDataExists_get();
  public static readonly string ONLINEUPDATE_WIZPROP_ShareUsageData = sclibPINVOKE.ONLINEUPDATE_WIZPROP_ShareUsageData_get();
  public static readonly string ONLINEUPDATE_WIZPROP_IsCCPCDataNeeded = sclibPINVOKE.ONLINEUPDATE_WIZPROP_IsCCPCDataNeeded_get();
  public static readonly string ONLINEUPDATE_WIZPROP_CustomerId = sclibPINVOKE.ONLINEUPDATE_WIZPROP_CustomerId_get();
  public static readonly string ONLINEUPDATE_WIZPROP_EmailAddress = sclibPINVOKE.ONLINEUPDATE_WIZPROP_EmailAddress_get();
  public static readonly string ONLINEUPDATE_WIZPROP_CountryCode = sclibPINVOKE.ONLINEUPDATE_WIZPROP_CountryCode_get();
  public static readonly string ONLINEUPDATE_WIZPROP_PostalCode = sclibPINVOKE.ONLINEUPDATE_WIZPROP_PostalCode_get();
  public static readonly string ONLINEUPDATE_WIZPROP_IsReindexNeeded = sclibPINVOKE.ONLINEUPDATE_WIZPROP_IsReindexNeeded_get();
  public static readonly string ONLINEUPDATE_WIZPROP_IsPostUpdateQueryDone = sclibPINVOKE.ONLINEUPDATE_WIZPROP_IsPostUpdateQueryDone_get();
  public static readonly string ONLINEUPDATE_WIZPROP_OnlineUpdateWizardMode = sclibPINVOKE.ONLINEUPDATE_WIZPROP_OnlineUpdateWizardMode_get();
  public static readonly int SC_OUWIZ_EXITCODE_REGISTRATION_REQUIRED = sclibPINVOKE.SC_OUWIZ_EXITCODE_REGISTRATION_REQUIRED_get();
  public static readonly int SC_OUWIZ_EXITCODE_FORCE_APP_SELFUPDATE = sclibPINVOKE.SC_OUWIZ_EXITCODE_FORCE_APP_SELFUPDATE_get();
  public static readonly string SCISEARCHABLECATEGORY_INTERFACE = sclibPINVOKE.SCISEARCHABLECATEGORY_INTERFACE_get();
  public static readonly string SCISEARCHABLE_INTERFACE = sclibPINVOKE.SCISEARCHABLE_INTERFACE_get();
  public static readonly string SCISELECTABLEITEM_INTERFACE = sclibPINVOKE.SCISELECTABLEITEM_INTERFACE_get();
  public static readonly string SCISELECTIONMANAGER_INTERFACE = sclibPINVOKE.SCISELECTIONMANAGER_INTERFACE_get();
  public static readonly string SCISTEREOPAIRWIZARD_INTERFACE = sclibPINVOKE.SCISTEREOPAIRWIZARD_INTERFACE_get();
  public static readonly string ONTRANSITIONSCHANGED_EVENT = sclibPINVOKE.ONTRANSITIONSCHANGED_EVENT_get();
  public static readonly string SCISTEREOPAIRWIZARD_ONSTATECHANGED_EVENT = sclibPINVOKE.SCISTEREOPAIRWIZARD_ONSTATECHANGED_EVENT_get();
  public static readonly string SCISTEREOPAIRWIZARD_ONTRANSITIONSCHANGED_EVENT = sclibPINVOKE.SCISTEREOPAIRWIZARD_ONTRANSITIONSCHANGED_EVENT_get();
  /// <summary>
  /// Read from native like every other string field; this file gives no meaning for the value.
  /// </summary>
  public static readonly string SCZPART_S5 = sclibPINVOKE.SCZPART_S5_get();
  public static readonly string SCZPART_S3 = sclibPINVOKE.SCZPART_S3_get();
  public static readonly string SCISERVICEACCOUNT_INTERFACE = sclibPINVOKE.SCISERVICEACCOUNT_INTERFACE_get();
  public static readonly string SCIBROWSESERVICE_INTERFACE = sclibPINVOKE.SCIBROWSESERVICE_INTERFACE_get();
  public static readonly string SCISIMPLEMESSAGINGSERVICE_INTERFACE = sclibPINVOKE.SCISIMPLEMESSAGINGSERVICE_INTERFACE_get();
  public static readonly string SCISCROBBLINGSERVICE_INTERFACE = sclibPINVOKE.SCISCROBBLINGSERVICE_INTERFACE_get();
  public static readonly string SCISERVICEACCOUNTMANAGER_INTERFACE = sclibPINVOKE.SCISERVICEACCOUNTMANAGER_INTERFACE_get();
  public static readonly string ONSERVICEACCOUNTSCHANGED_EVENT = sclibPINVOKE.ONSERVICEACCOUNTSCHANGED_EVENT_get();
  public static readonly string SC_SERVICEACCOUNTMANAGER_ONSERVICEACCOUNTSCHANGED_EVENT = sclibPINVOKE.SC_SERVICEACCOUNTMANAGER_ONSERVICEACCOUNTSCHANGED_EVENT_get();
  public static readonly string SCISERVICEDESCRIPTOR_INTERFACE = sclibPINVOKE.SCISERVICEDESCRIPTOR_INTERFACE_get();
  public static readonly string SCISERVICEDESCRIPTORMANAGER_INTERFACE = sclibPINVOKE.SCISERVICEDESCRIPTORMANAGER_INTERFACE_get();
  public static readonly string ONSERVICEDESCRIPTORSCHANGED_EVENT = sclibPINVOKE.ONSERVICEDESCRIPTORSCHANGED_EVENT_get();
  public static readonly string SC_SERVICEDESCRIPTORMANAGER_ONSERVICEDESCRIPTORSCHANGED_EVENT = sclibPINVOKE.SC_SERVICEDESCRIPTORMANAGER_ONSERVICEDESCRIPTORSCHANGED_EVENT_get();
  public static readonly string SCISETTINGSPROPERTY_INTERFACE = sclibPINVOKE.SCISETTINGSPROPERTY_INTERFACE_get();
  public static readonly string SCIBOOLEANSETTINGSPROPERTY_INTERFACE = sclibPINVOKE.SCIBOOLEANSETTINGSPROPERTY_INTERFACE_get();
  public static readonly string SCIINTEGERSETTINGSPROPERTY_INTERFACE = sclibPINVOKE.SCIINTEGERSETTINGSPROPERTY_INTERFACE_get();
  public static readonly string SCISTRINGSETTINGSPROPERTY_INTERFACE = sclibPINVOKE.SCISTRINGSETTINGSPROPERTY_INTERFACE_get();
  public static readonly string SCISTRINGFROMLISTSETTINGSPROPERTY_INTERFACE = sclibPINVOKE.SCISTRINGFROMLISTSETTINGSPROPERTY_INTERFACE_get();
  public static readonly string SCISPINNERSETTINGSPROPERTY_INTERFACE = sclibPINVOKE.SCISPINNERSETTINGSPROPERTY_INTERFACE_get();
  public static readonly string SCITIMESETTINGSPROPERTY_INTERFACE = sclibPINVOKE.SCITIMESETTINGSPROPERTY_INTERFACE_get();
  public static readonly string SCIDATETIMESETTINGSPROPERTY_INTERFACE = sclibPINVOKE.SCIDATETIMESETTINGSPROPERTY_INTERFACE_get();
  public static readonly string SCISETTINGS_BROWSE_ITEM_INTERFACE = sclibPINVOKE.SCISETTINGS_BROWSE_ITEM_INTERFACE_get();
  public static readonly string SCSHARE_INTERFACE = sclibPINVOKE.SCSHARE_INTERFACE_get();
  public static readonly string SCISHAREMANAGER_INTERFACE = sclibPINVOKE.SCISHAREMANAGER_INTERFACE_get();
  public static readonly string ONSHARESCHANGED_EVENT = sclibPINVOKE.ONSHARESCHANGED_EVENT_get();
  public static readonly string SCISHAREMANAGER_ONSHARESCHANGED_EVENT = sclibPINVOKE.SCISHAREMANAGER_ONSHARESCHANGED_EVENT_get();
  public static readonly string SCISUBCALIBRATOR_INTERFACE = sclibPINVOKE.SCISUBCALIBRATOR_INTERFACE_get();
  public static readonly string SCISUBCALIBRATOR_ONSTATECHANGED_EVENT = sclibPINVOKE.SCISUBCALIBRATOR_ONSTATECHANGED_EVENT_get();
  public static readonly string SCISYSTEM_INTERFACE = sclibPINVOKE.SCISYSTEM_INTERFACE_get();
  public static readonly string ONOPRUNNINGCOUNTCHANGED_EVENT = sclibPINVOKE.ONOPRUNNINGCOUNTCHANGED_EVENT_get();
  public static readonly string SCISYSTEM_ONOPRUNNINGCOUNTCHANGED_EVENT = sclibPINVOKE.SCISYSTEM_ONOPRUNNINGCOUNTCHANGED_EVENT_get();
  public static readonly string SCISYSTEMTIME_INTERFACE = sclibPINVOKE.SCISYSTEMTIME_INTERFACE_get();
  public static readonly string SCIRECURRENCE_INTERFACE = sclibPINVOKE.SCIRECURRENCE_INTERFACE_get();
  public static readonly string SCITIME_INTERFACE = sclibPINVOKE.SCITIME_INTERFACE_get();
  public static readonly string SCITIMEZONE_INTERFACE = sclibPINVOKE.SCITIMEZONE_INTERFACE_get();
  public static readonly string SCITOOLTIP_INTERFACE = sclibPINVOKE.SCITOOLTIP_INTERFACE_get();
  public static readonly string SCIVERSION_INTERFACE = sclibPINVOKE.SCIVERSION_INTERFACE_get();
  public static readonly string SCIVERSIONRANGE_INTERFACE = sclibPINVOKE.SCIVERSIONRANGE_INTERFACE_get();
  public static readonly string SCIZONEGROUP_INTERFACE = sclibPINVOKE.SCIZONEGROUP_INTERFACE_get();
  public static readonly string SCIZONEGROUPMGR_INTERFACE = sclibPINVOKE.SCIZONEGROUPMGR_INTERFACE_get();
  public static readonly string SCIDEVICEVOLUME_INTERFACE = sclibPINVOKE.SCIDEVICEVOLUME_INTERFACE_get();
  public static readonly string SCIGROUPVOLUME_GROUPID = sclibPINVOKE.SCIGROUPVOLUME_GROUPID_get();
  public static readonly string SCIGROUPVOLUME_INTERFACE = sclibPINVOKE.SCIGROUPVOLUME_INTERFACE_get();
  public static readonly string ONZONEGROUPCHANGED_EVENT = sclibPINVOKE.ONZONEGROUPCHANGED_EVENT_get();
  public static readonly string ONVOLUMECHANGED_EVENT = sclibPINVOKE.ONVOLUMECHANGED_EVENT_get();
  public static readonly string ONMUTECHANGED_EVENT = sclibPINVOKE.ONMUTECHANGED_EVENT_get();
  public static readonly string ONOUTPUTMODECHANGED_EVENT = sclibPINVOKE.ONOUTPUTMODECHANGED_EVENT_get();
  public static readonly string SCIGROUPVOLUME_ONZONEGROUPCHANGED_EVENT = sclibPINVOKE.SCIGROUPVOLUME_ONZONEGROUPCHANGED_EVENT_get();
  public static readonly string SCIGROUPVOLUME_ONVOLUMECHANGED_EVENT = sclibPINVOKE.SCIGROUPVOLUME_ONVOLUMECHANGED_EVENT_get();
  public static readonly string SCIGROUPVOLUME_ONMUTECHANGED_EVENT = sclibPINVOKE.SCIGROUPVOLUME_ONMUTECHANGED_EVENT_get();
  public static readonly string SCIGROUPVOLUME_ONOUTPUTMODECHANGED_EVENT = sclibPINVOKE.SCIGROUPVOLUME_ONOUTPUTMODECHANGED_EVENT_get();
  /// <summary>
  /// A string value read from the native side; nothing in this file shows how callers interpret its
  /// content.
  /// </summary>
  public static readonly string SCIPOWERSCROLL_PREFIX_CHARS = sclibPINVOKE.SCIPOWERSCROLL_PREFIX_CHARS_get();
  public static readonly string SCIBROWSEDATASOURCE_INTERFACE = sclibPINVOKE.SCIBROWSEDATASOURCE_INTERFACE_get();
  public static readonly string SCIPOWERSCROLLDATASOURCE_INTERFACE = sclibPINVOKE.SCIPOWERSCROLLDATASOURCE_INTERFACE_get();
  public static readonly string SCIBROWSEGROUPSINFO_INTERFACE = sclibPINVOKE.SCIBROWSEGROUPSINFO_INTERFACE_get();
  public static readonly string SCIDEVICESETTINGSDATASOURCE_INTERFACE = sclibPINVOKE.SCIDEVICESETTINGSDATASOURCE_INTERFACE_get();
  public static readonly string SCILATENTLOADINGDATASOURCE_INTERFACE = sclibPINVOKE.SCILATENTLOADINGDATASOURCE_INTERFACE_get();
  public static readonly string ONBROWSECHANGED_EVENT = sclibPINVOKE.ONBROWSECHANGED_EVENT_get();
  public static readonly string ONPOWERSCROLLINFO_EVENT = sclibPINVOKE.ONPOWERSCROLLINFO_EVENT_get();
  public static readonly string SCIBROWSEDATASOURCE_ONBROWSECHANGED_EVENT = sclibPINVOKE.SCIBROWSEDATASOURCE_ONBROWSECHANGED_EVENT_get();
  public static readonly string SCIBROWSEDATASOURCE_ONPOWERSCROLLINFO_EVENT = sclibPINVOKE.SCIBROWSEDATASOURCE_ONPOWERSCROLLINFO_EVENT_get();
  public static readonly string SCIBROWSEITEM_INTERFACE = sclibPINVOKE.SCIBROWSEITEM_INTERFACE_get();
  public static readonly string SCALBUMART_RESTRICTED = sclibPINVOKE.SCALBUMART_RESTRICTED_get();
  public static readonly string SCALBUMART_UPDATE = sclibPINVOKE.SCALBUMART_UPDATE_get();
  public static readonly string SCALBUMART_LIBRARY = sclibPINVOKE.SCALBUMART_LIBRARY_get();
  public static readonly string SCALBUMART_DEFAULT = sclibPINVOKE.SCALBUMART_DEFAULT_get();
  public static readonly string SCALBUMART_DOCK = sclibPINVOKE.SCALBUMART_DOCK_get();
  public static readonly string SCALBUMART_RADIO = sclibPINVOKE.SCALBUMART_RADIO_get();
  public static readonly string SCALBUMART_PLAYLIST = sclibPINVOKE.SCALBUMART_PLAYLIST_get();
  public static readonly string SCALBUMART_LINEIN = sclibPINVOKE.SCALBUMART_LINEIN_get();
  public static readonly string SCALBUMART_PLUS = sclibPINVOKE.SCALBUMART_PLUS_get();
  public static readonly string SCALBUMART_ALARMS = sclibPINVOKE.SCALBUMART_ALARMS_get();
  public static readonly string SCALBUMART_SETTINGS = sclibPINVOKE.SCALBUMART_SETTINGS_get();
  public static readonly string SCALBUMART_MULTITRACK = sclibPINVOKE.SCALBUMART_MULTITRACK_get();
  public static readonly string SCALBUMART_SOUNDLAB = sclibPINVOKE.SCALBUMART_SOUNDLAB_get();
  public static readonly string SCALBUMART_AUDIBLE = sclibPINVOKE.SCALBUMART_AUDIBLE_get();
  public static readonly string SCIBROWSEITEM_ONITEMCHANGED_EVENT = sclibPINVOKE.SCIBROWSEITEM_ONITEMCHANGED_EVENT_get();
  public static readonly string SCIBROWSESTACKMANAGER_INTERFACE = sclibPINVOKE.SCIBROWSESTACKMANAGER_INTERFACE_get();
  public static readonly string ONBROWSEINVALIDATION_EVENT = sclibPINVOKE.ONBROWSEINVALIDATION_EVENT_get();
  public static readonly string SCIBROWSESTACKMANAGER_ONBROWSEINVALIDATION_EVENT = sclibPINVOKE.SCIBROWSESTACKMANAGER_ONBROWSEINVALIDATION_EVENT_get();
  public static readonly string SCIPLAYQUEUE_INTERFACE = sclibPINVOKE.SCIPLAYQUEUE_INTERFACE_get();
  public static readonly string ONQUEUEINVALIDATION_EVENT = sclibPINVOKE.ONQUEUEINVALIDATION_EVENT_get();
  public static readonly string SCIPLAYQUEUE_ONQUEUEINVALIDATION_EVENT = sclibPINVOKE.SCIPLAYQUEUE_ONQUEUEINVALIDATION_EVENT_get();
  public static readonly string ONQUEUECURRENTITEMCHANGED_EVENT = sclibPINVOKE.ONQUEUECURRENTITEMCHANGED_EVENT_get();
  public static readonly string SCIBROWSEDATASOURCE_ONQUEUECURRENTITEMCHANGED_EVENT = sclibPINVOKE.SCIBROWSEDATASOURCE_ONQUEUECURRENTITEMCHANGED_EVENT_get();
  public static readonly string ONQUEUEINUSECHANGED_EVENT = sclibPINVOKE.ONQUEUEINUSECHANGED_EVENT_get();
  public static readonly string SCIBROWSEDATASOURCE_ONQUEUEINUSECHANGED_EVENT = sclibPINVOKE.SCIBROWSEDATASOURCE_ONQUEUEINUSECHANGED_EVENT_get();
  public static readonly string SCIPLAYQUEUEMGR_INTERFACE = sclibPINVOKE.SCIPLAYQUEUEMGR_INTERFACE_get();
  public static readonly string SCISONOSPLAYLIST_INTERFACE = sclibPINVOKE.SCISONOSPLAYLIST_INTERFACE_get();
  public static readonly string SCIPLAYQUEUEITEMSTATE_INTERFACE = sclibPINVOKE.SCIPLAYQUEUEITEMSTATE_INTERFACE_get();
  public static readonly string SCIMUSICSERVER_INTERFACE = sclibPINVOKE.SCIMUSICSERVER_INTERFACE_get();
  public static readonly string SCIMUSICSERVICEWIZARD_INTERFACE = sclibPINVOKE.SCIMUSICSERVICEWIZARD_INTERFACE_get();
  public static readonly string SCIMUSICSERVICEWIZARD_ONSTATECHANGED_EVENT = sclibPINVOKE.SCIMUSICSERVICEWIZARD_ONSTATECHANGED_EVENT_get();
  public static readonly string SCIMUSICSERVICEWIZARD_ONSTATETRANSITIONSENABLED_EVENT = sclibPINVOKE.SCIMUSICSERVICEWIZARD_ONSTATETRANSITIONSENABLED_EVENT_get();
  public static readonly string SCIMUSICSERVICEWIZARD_ONSERVICEDESCRIPTORLISTCHANGED_EVENT = sclibPINVOKE.SCIMUSICSERVICEWIZARD_ONSERVICEDESCRIPTORLISTCHANGED_EVENT_get();
  public static readonly int SC_MSSWIZ_EXITCODE_LAUNCH_SHARESWIZARD = sclibPINVOKE.SC_MSSWIZ_EXITCODE_LAUNCH_SHARESWIZARD_get();
  public static readonly string SCIOPSUBMITDIAGNOSTICS_INTERFACE = sclibPINVOKE.SCIOPSUBMITDIAGNOSTICS_INTERFACE_get();
  /// <summary>
  /// Build-type text reported by the native library at load time, not by this assembly.
  /// </summary>
  public static readonly string SCLIB_BUILDTYPE_STRING = sclibPINVOKE.SCLIB_BUILDTYPE_STRING_get();
  public static readonly string SCISUBMITDIAGSWIZARD_INTERFACE = sclibPINVOKE.SCISUBMITDIAGSWIZARD_INTERFACE_get();
  public static readonly string SCISUBMITDIAGSWIZARD_ONSTATECHANGED_EVENT = sclibPINVOKE.SCISUBMITDIAGSWIZARD_ONSTATECHANGED_EVENT_get();
  public static readonly string SCISONOSNETSETUPWIZARD_INTERFACE = sclibPINVOKE.SCISONOSNETSETUPWIZARD_INTERFACE_get();
  public static readonly string SCISONOSNETSETUPWIZARD_ONSTATECHANGED_EVENT = sclibPINVOKE.SCISONOSNETSETUPWIZARD_ONSTATECHANGED_EVENT_get();
}

}
