/*
 * Declares the int-backed enumerations for device abilities and prerequisites, setup-wizard
 * layout, styling and callbacks, fixed navigation targets, purchase, pairing and network-join
 * results, and assorted settings. Each member's value is its position counted from zero, except
 * where SCDateFormat starts at -1 and ResURIDataType adds aliases, so the order of the lines is
 * the numbering. Several enums end with a *_MAX member whose value equals the number of members
 * before it, a bound for arrays or loops. None is marked [Flags], and the values are sequential,
 * so OR-ing two of them yields another single member rather than a combination.
 */
using System.Runtime.CompilerServices;

namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// Values run from 0 for ABILITY_BLE to 10 for QD_LIBRARY_UNAVAILABLE, and ABILITY_MAX is 11,
    /// the count above it. Inserting a member anywhere before ABILITY_MAX shifts every later value
    /// and the bound. default(Ability) is ABILITY_BLE, which is a real ability and not a neutral
    /// value.
    /// </summary>
    public enum Ability : int {
	ABILITY_BLE,
	ABILITY_ACCESS_WIFI,
	ABILITY_ACCESS_SSID,
	ABILITY_ACCESS_LAN,
	ABILITY_ACCESS_LOCATION,
	ABILITY_ACCESS_NFC,
	ABILITY_ACCESS_MICROPHONE,
	ABILITY_COMBINED_BT_PAIRING,
	ABILITY_SCHEDULE_EXACT_ALARMS,
	ABILITY_POST_NOTIFICATIONS,
	/// <summary>
	/// This member lies inside the counted range, so ABILITY_MAX includes it even though its name
	/// lacks the ABILITY_ prefix.
	/// </summary>
	QD_LIBRARY_UNAVAILABLE,
	ABILITY_MAX,
}

    /// <summary>
    /// Numbered 0 to 3, with ABILITY_STATE_MAX at 4. An unassigned field reads as UNSUPPORTED
    /// because that is 0. AVAILABLE is the highest real state, so numeric comparisons follow the
    /// listed order.
    /// </summary>
    public enum AbilityState : int {
	ABILITY_STATE_UNSUPPORTED,
	ABILITY_STATE_DISALLOWED,
	ABILITY_STATE_UNAVAILABLE,
	ABILITY_STATE_AVAILABLE,
	ABILITY_STATE_MAX,
}

    /// <summary>
    /// PROD is 0, so it is the value of any field that is never assigned.
    /// </summary>
    public enum CertEnvironment : int {
	PROD,
	LOWER,
	LEGACY,
}

    /// <summary>
    /// UNKNOWN is 2 rather than 0, so a zero-initialized value reads as SEEN, not as unknown.
    /// </summary>
    public enum GlobalNotificationState : int {
	GNSTATE_SEEN,
	GNSTATE_UNSEEN,
	GNSTATE_UNKNOWN,
}

    /// <summary>
    /// SWIPE_UNKNOWN is 0 and the default. SWIPE_MAX is 4, which counts the three named gestures
    /// plus unknown.
    /// </summary>
    public enum IOSCPSwipeDirection : int {
	SWIPE_UNKNOWN,
	SWIPE_UP_FROM_BOTTOM,
	SWIPE_DOWN_FROM_TOPRIGHT,
	SWIPE_IPAD_DOUBLE_CLICK,
	SWIPE_MAX,
}

    public enum NewWizAnimationType : int {
	NEWWIZ_ANIMATION_TYPE_FLARE_ANIMATION,
	NEWWIZ_ANIMATION_TYPE_RIVE_ANIMATION,
	NEWWIZ_ANIMATION_TYPE_RIVE_STATE_MACHINE,
}

    /// <summary>
    /// The five DEPRECATED colors still hold values 0 to 4, which places BLACK at 5 and TWILIGHT at
    /// 18. Removing them would lower every remaining color by five.
    /// </summary>
    public enum NewWizBrandColor : int {
	NEWWIZ_BRAND_COLOR_DEPRECATED_RUST,
	NEWWIZ_BRAND_COLOR_DEPRECATED_SAND,
	NEWWIZ_BRAND_COLOR_DEPRECATED_ROSE,
	NEWWIZ_BRAND_COLOR_DEPRECATED_SKY,
	NEWWIZ_BRAND_COLOR_DEPRECATED_PINE,
	NEWWIZ_BRAND_COLOR_BLACK,
	NEWWIZ_BRAND_COLOR_WHITE,
	NEWWIZ_BRAND_COLOR_GREY,
	NEWWIZ_BRAND_COLOR_ACID,
	NEWWIZ_BRAND_COLOR_SLATE,
	NEWWIZ_BRAND_COLOR_JUNIPER,
	NEWWIZ_BRAND_COLOR_LIME,
	NEWWIZ_BRAND_COLOR_SAGE,
	NEWWIZ_BRAND_COLOR_MERLOT,
	NEWWIZ_BRAND_COLOR_ORANGE,
	NEWWIZ_BRAND_COLOR_ROSE,
	NEWWIZ_BRAND_COLOR_MARINE,
	NEWWIZ_BRAND_COLOR_GRAPE,
	NEWWIZ_BRAND_COLOR_TWILIGHT,
}

    public enum NewWizButtonStyle : int {
	NEWWIZ_BUTTON_STYLE_DEFAULT,
	NEWWIZ_BUTTON_STYLE_DEFAULT_SMALL,
	NEWWIZ_BUTTON_STYLE_SECONDARY,
	NEWWIZ_BUTTON_STYLE_IMAGE,
	NEWWIZ_BUTTON_STYLE_OUTLINE,
	NEWWIZ_BUTTON_STYLE_OUTLINE_SMALL,
}

    /// <summary>
    /// Twenty-four styles numbered 0 to 23, with FLUTTER_ERROR_TEST last at 23. A style appended
    /// after it takes 24 and leaves existing numbers alone. A style inserted in the middle shifts
    /// every style below it.
    /// </summary>
    public enum NewWizCanvasStyle : int {
	NEWWIZ_CANVAS_STYLE_DEFAULT,
	NEWWIZ_CANVAS_STYLE_DEFAULT_SCALED,
	NEWWIZ_CANVAS_STYLE_DEFAULT_COVER,
	NEWWIZ_CANVAS_STYLE_VERTICALLY_TOP_ALIGNED,
	NEWWIZ_CANVAS_STYLE_VERTICALLY_CENTERED,
	NEWWIZ_CANVAS_STYLE_VERTICALLY_CENTERED_FULL_WIDTH,
	NEWWIZ_CANVAS_STYLE_VERTICALLY_HORIZONTALLY_CENTERED,
	NEWWIZ_CANVAS_STYLE_CENTERED_WITH_SUBTEXT,
	NEWWIZ_CANVAS_STYLE_ITEMS_LIST,
	NEWWIZ_CANVAS_STYLE_ITEMS_LIST_SCROLLABLE,
	NEWWIZ_CANVAS_STYLE_ADD_PRODUCT_POPUP,
	NEWWIZ_CANVAS_STYLE_PRODUCT_STATUS_POPUP,
	NEWWIZ_CANVAS_STYLE_ALL_PURPOSE_POPUP,
	NEWWIZ_CANVAS_STYLE_UPDATE,
	NEWWIZ_CANVAS_STYLE_UPDATE_OPEN_NOTE,
	NEWWIZ_CANVAS_STYLE_UPDATE_TIP_CENTER_ALIGNED,
	NEWWIZ_CANVAS_STYLE_UPDATE_TIP_CENTER_ALIGNED_FULL_WIDTH,
	NEWWIZ_CANVAS_STYLE_UPDATE_TIP_BOTTOM_ALIGNED,
	NEWWIZ_CANVAS_STYLE_PRODUCT_SELECTION_CAROUSEL,
	NEWWIZ_CANVAS_STYLE_PRODUCT_BONDING_SELECTION,
	NEWWIZ_CANVAS_STYLE_ROOM_WITH_PRODUCTS,
	NEWWIZ_CANVAS_STYLE_ROOM_WITH_STEREOPAIR_SELECTION,
	NEWWIZ_CANVAS_STYLE_ROOM_WITH_SURROUNDS_SELECTION,
	NEWWIZ_CANVAS_STYLE_FLUTTER_ERROR_TEST,
}

    /// <summary>
    /// Values are plain positions, not bits. For example, TEXT (2) | BUTTON (3) gives 3, which is
    /// BUTTON, so a set of component types needs a collection, not one combined value.
    /// </summary>
    public enum NewWizComponentType : int {
	NEWWIZ_COMPONENT_TYPE_LAYOUT,
	NEWWIZ_COMPONENT_TYPE_ALERT,
	NEWWIZ_COMPONENT_TYPE_TEXT,
	NEWWIZ_COMPONENT_TYPE_BUTTON,
	NEWWIZ_COMPONENT_TYPE_IMAGE,
	NEWWIZ_COMPONENT_TYPE_FIELD,
	NEWWIZ_COMPONENT_TYPE_PICKER,
	NEWWIZ_COMPONENT_TYPE_CHECKBOX,
	NEWWIZ_COMPONENT_TYPE_VIDEO,
	NEWWIZ_COMPONENT_TYPE_CAROUSEL,
	NEWWIZ_COMPONENT_TYPE_ANIMATION,
	NEWWIZ_COMPONENT_TYPE_LIST_ITEM,
}

    public enum NewWizContainer : int {
	NEWWIZ_CONTAINER_HEADER,
	NEWWIZ_CONTAINER_CANVAS,
	NEWWIZ_CONTAINER_FOOTER,
}

    /// <summary>
    /// UNKNOWN is 0, so default(NewWizDismisser) is UNKNOWN. TEST_POINT comes last at 7.
    /// </summary>
    public enum NewWizDismisser : int {
	NEWWIZ_DISMISSER_UNKNOWN,
	NEWWIZ_DISMISSER_SELF,
	NEWWIZ_DISMISSER_PLATFORM,
	NEWWIZ_DISMISSER_USER_TAP,
	NEWWIZ_DISMISSER_USER_SWIPE,
	NEWWIZ_DISMISSER_USER_ALERT_DISMISS,
	NEWWIZ_DISMISSER_USER_ALERT_DISMISS_WITH_ACTION,
	NEWWIZ_DISMISSER_TEST_POINT,
}

    public enum NewWizFieldAutoFillHint : int {
	NEWWIZ_FIELD_AUTOFILL_HINT_USERNAME,
	NEWWIZ_FIELD_AUTOFILL_HINT_PASSWORD,
	NEWWIZ_FIELD_AUTOFILL_HINT_NEW_USERNAME,
	NEWWIZ_FIELD_AUTOFILL_HINT_NEW_PASSWORD,
}

    public enum NewWizFieldCapitalization : int {
	NEWWIZ_FIELD_CAPITALIZATION_NONE,
	NEWWIZ_FIELD_CAPITALIZATION_CHARS,
	NEWWIZ_FIELD_CAPITALIZATION_WORDS,
	NEWWIZ_FIELD_CAPITALIZATION_SENTENCES,
}

    /// <summary>
    /// NEXT is 0 and therefore the default. DONE is 1.
    /// </summary>
    public enum NewWizFieldInputAction : int {
	NEWWIZ_FIELD_INPUT_ACTION_NEXT,
	NEWWIZ_FIELD_INPUT_ACTION_DONE,
}

    public enum NewWizFieldType : int {
	NEWWIZ_FIELD_TYPE_ALPHA,
	NEWWIZ_FIELD_TYPE_NUMERIC,
	NEWWIZ_FIELD_TYPE_ALPHANUMERIC,
	NEWWIZ_FIELD_TYPE_PHONE,
	NEWWIZ_FIELD_TYPE_ZIPCODE,
	NEWWIZ_FIELD_TYPE_EMAIL,
	NEWWIZ_FIELD_TYPE_PASSWORD,
	NEWWIZ_FIELD_TYPE_URL,
	NEWWIZ_FIELD_TYPE_DECIMAL,
}

    public enum NewWizFooterStyle : int {
	NEWWIZ_FOOTER_STYLE_DEFAULT,
	NEWWIZ_FOOTER_STYLE_DEFAULT_FULL_HEIGHT,
	NEWWIZ_FOOTER_STYLE_DEFAULT_WITH_LABEL,
	NEWWIZ_FOOTER_STYLE_PRODUCT_SELECTION_CAROUSEL,
}

    public enum NewWizHeaderStyle : int {
	NEWWIZ_HEADER_STYLE_DEFAULT,
	NEWWIZ_HEADER_STYLE_TITLE,
	NEWWIZ_HEADER_STYLE_DEFAULT_WITH_TITLE,
	NEWWIZ_HEADER_STYLE_DEFAULT_WITH_LARGE_TITLE,
	NEWWIZ_HEADER_STYLE_DEFAULT_WITH_LARGE_TITLE_AND_IMAGE,
}

    public enum NewWizLayoutStyle : int {
	NEWWIZ_LAYOUT_STYLE_DEFAULT,
	NEWWIZ_LAYOUT_STYLE_NOTIFICATION,
}

    public enum NewWizPickerType : int {
	NEWWIZ_PICKER_TYPE_DRUM,
	NEWWIZ_PICKER_TYPE_SINGLE_SELECTOR,
	NEWWIZ_PICKER_TYPE_MULTILINE,
}

    public enum NewWizTransitionDirection : int {
	NEWWIZ_TRANSITION_DIRECTION_LEFT,
	NEWWIZ_TRANSITION_DIRECTION_RIGHT,
}

    public enum NewWizTransitionStyle : int {
	NEWWIZ_TRANSITION_STYLE_SUMMON,
	NEWWIZ_TRANSITION_STYLE_DISMISS,
	NEWWIZ_TRANSITION_STYLE_SLIDE,
	NEWWIZ_TRANSITION_STYLE_CROSSFADE,
}

    /// <summary>
    /// Fourteen callback kinds are numbered 0 to 13, and there is no MAX member. Code that needs
    /// the range must bound it by CHECKBOX_CHANGED or use Enum.GetValues.
    /// </summary>
    public enum NewWizUICallbackType : int {
	NEWWIZ_UI_CALLBACK_DISMISSAL_STARTED,
	NEWWIZ_UI_CALLBACK_DISMISSAL_CANCELLED,
	NEWWIZ_UI_CALLBACK_DISMISSAL_COMPLETED,
	NEWWIZ_UI_CALLBACK_PRESSED,
	NEWWIZ_UI_CALLBACK_SCROLL_STARTED,
	NEWWIZ_UI_CALLBACK_SCROLL_ENDED,
	NEWWIZ_UI_CALLBACK_SELECTION_CHANGED,
	NEWWIZ_UI_CALLBACK_FIELD_EDITED,
	NEWWIZ_UI_CALLBACK_FIELD_SUBMITTED,
	NEWWIZ_UI_CALLBACK_TRANSITION_COMPLETED,
	NEWWIZ_UI_CALLBACK_ANIMATION_COMPLETED,
	NEWWIZ_UI_CALLBACK_ANIMATION_STATE_CHANGE,
	NEWWIZ_UI_CALLBACK_VIDEO_SEQUENCE_COMPLETED,
	NEWWIZ_UI_CALLBACK_CHECKBOX_CHANGED,
}

    /// <summary>
    /// LEGACY is 0, so an unassigned UI type reads as legacy. The two MODERN variants are 1 and 2.
    /// </summary>
    public enum NewWizUIType : int {
	NEWWIZ_UI_TYPE_LEGACY,
	NEWWIZ_UI_TYPE_MODERN,
	NEWWIZ_UI_TYPE_MODERN_FULL_SCREEN,
}

    /// <summary>
    /// NONE is 0 and the default, so a status that was never set stays distinct from VALID (1) and
    /// INVALID (2).
    /// </summary>
    public enum NewWizValidationStatus : int {
	NEWWIZ_VALIDATION_STATUS_NONE,
	NEWWIZ_VALIDATION_STATUS_VALID,
	NEWWIZ_VALIDATION_STATUS_INVALID,
}

    /// <summary>
    /// Eleven prerequisites are numbered 0 to 10, with PREREQ_MAX at 11. Casting an out-of-range
    /// int such as 12 to Prereq does not throw, so outside values need a check against PREREQ_MAX
    /// or Enum.IsDefined.
    /// </summary>
    public enum Prereq : int {
	PREREQ_BLUETOOTH,
	PREREQ_BLUETOOTH_PERMISSIONS,
	PREREQ_LAN_PERMISSIONS,
	PREREQ_LOCATION_SERVICES,
	PREREQ_LOCATION_PERMISSIONS,
	PREREQ_WIFI,
	PREREQ_NFC_SERVICE,
	PREREQ_NFC_PERMISSIONS,
	PREREQ_MICROPHONE_PERMISSIONS,
	PREREQ_ALARM_PERMISSIONS,
	PREREQ_POST_NOTIFICATIONS,
	PREREQ_MAX,
}

    /// <summary>
    /// UNKNOWN is 0, so an unset state reads as unknown rather than disabled. ENABLED is 3 and
    /// PREREQ_STATE_MAX is 4.
    /// </summary>
    public enum PrereqState : int {
	PREREQ_STATE_UNKNOWN,
	PREREQ_STATE_UNSUPPORTED,
	PREREQ_STATE_DISABLED,
	PREREQ_STATE_ENABLED,
	PREREQ_STATE_MAX,
}

    /// <summary>
    /// The TYPE_ names are aliases that reuse the values 0, 1 and 2. A switch may therefore list
    /// only one name for each value, and ToString on such a value may return either name.
    /// </summary>
    public enum ResURIDataType : int {
	RESURI_TYPE_TRACK,
	RESURI_TYPE_IMAGE,
	RESURI_TYPE_PLAYLIST,
	TYPE_TRACK = RESURI_TYPE_TRACK,
	TYPE_IMAGE = RESURI_TYPE_IMAGE,
	TYPE_PLAYLIST = RESURI_TYPE_PLAYLIST,
}

    /// <summary>
    /// DONE_WITH_ACTION is 0, so an unset status reads as done. WAIT_FOR_CALLBACK is 1.
    /// </summary>
    public enum SCActionCompletionStatus : int {
	DONE_WITH_ACTION,
	WAIT_FOR_CALLBACK,
}

    public enum SCAuthenticationType : int {
	SC_AUTHENTICATION_TYPE_ANONYMOUS,
	SC_AUTHENTICATION_TYPE_USERNAMEANDPASSWORD,
	SC_AUTHENTICATION_TYPE_DEVICE_LINK,
	SC_AUTHENTICATION_TYPE_APP_LINK,
}

    public enum SCBadgeResourceType : int {
	NONE,
	TEXT,
	IMAGE,
}

    public enum SCChirpSDKProfile : int {
	AUDIBLE,
	ULTRASONIC,
	WELRATRA_SECURE_SETUP,
	WELRATRA_CDMA,
}

    /// <summary>
    /// UNKNOWN is pinned to -1, so MDY, DMY and YMD continue from 0 to 2. As a result
    /// default(SCDateFormat) is MDY, and UNKNOWN has to be assigned explicitly.
    /// </summary>
    public enum SCDateFormat : int {
	SCDATEFORMAT_UNKNOWN = -1,
	SCDATEFORMAT_MDY,
	SCDATEFORMAT_DMY,
	SCDATEFORMAT_YMD,
}

    /// <summary>
    /// Sunday is 0 through Saturday at 6, the same numbering as System.DayOfWeek, so a cast between
    /// the two keeps the day.
    /// </summary>
    public enum SCDayOfWeek : int {
	SCDAY_SUNDAY,
	SCDAY_MONDAY,
	SCDAY_TUESDAY,
	SCDAY_WEDNESDAY,
	SCDAY_THURSDAY,
	SCDAY_FRIDAY,
	SCDAY_SATURDAY,
}

    /// <summary>
    /// Twenty-eight actions are numbered from 0 (ABOUTSONOS) to 27 (DEALERMODE). There is no MAX
    /// member, so the last name is the upper bound.
    /// </summary>
    public enum SCDisplayCustomControlActionType : int {
	SCACTN_CUSTOMCTL_ABOUTSONOS,
	SCACTN_CUSTOMCTL_MUSICEQ,
	SCACTN_CUSTOMCTL_SUBEQ,
	SCACTN_CUSTOMCTL_TVDIALOGSETTINGS,
	SCACTN_CUSTOMCTL_SURROUNDSETTINGS,
	SCACTN_CUSTOMCTL_MOREINFO,
	SCACTN_CUSTOMCTL_RESETCONTROLLER,
	SCACTN_CUSTOMCTL_ALARMFREQUENCYSELECT,
	SCACTN_CUSTOMCTL_ADDSHARE,
	SCACTN_CUSTOMCTL_SOCIAL_SHARING,
	SCACTN_CUSTOMCTL_ROOMSETTINGS,
	SCACTN_CUSTOMCTL_CONTROLLER_SETTINGS,
	SCACTN_CUSTOMCTL_LOCAL_MUSIC_PERMISSIONS,
	SCACTN_CUSTOMCTL_SEARCH_ALL,
	SCACTN_CUSTOMCTL_GET_HELP,
	SCACTN_CUSTOMCTL_WEB_BROWSER,
	SCACTN_CUSTOMCTL_BETA_SERVICE,
	SCACTN_CUSTOMCTL_NEW_SESSION_PICKER,
	SCACTN_CUSTOMCTL_APP_RATING_NAG,
	SCACTN_CUSTOMCTL_MESSAGE_CENTER,
	SCACTN_CUSTOMCTL_EXPAND_LA_SYSTEM_STATUS,
	SCACTN_CUSTOMCTL_FIX_NETWORK_SETTINGS,
	SCACTN_CUSTOMCTL_OPEN_APP,
	SCACTN_CUSTOMCTL_OPEN_APP_STORE,
	SCACTN_CUSTOMCTL_OPEN_EMAIL_APP,
	SCACTN_CUSTOMCTL_CRASH_CONTROLLER,
	SCACTN_CUSTOMCTL_ON_DEMAND_EULA,
	SCACTN_CUSTOMCTL_DEALERMODE,
}

    /// <summary>
    /// Values rise from 0 (NOT_READY) through 1 (UUID_ONLY) to 2 (READY). A check such as state
    /// &gt;= EXPERIMENT_MANAGER_UUID_ONLY therefore accepts both partial and full readiness.
    /// </summary>
    public enum SCExperimentManagerReadyState : int {
	EXPERIMENT_MANAGER_NOT_READY,
	EXPERIMENT_MANAGER_UUID_ONLY,
	EXPERIMENT_MANAGER_READY,
}

    /// <summary>
    /// Forty-two categories are numbered 0 to 41, with Music_Pandora_AddToStation last. The ZP, ZB,
    /// TV and Docks groups share one sequence, so inserting into any group renumbers every later
    /// group.
    /// </summary>
    public enum SCFixedSCUriCategory : int {
	SC_SCURICATEGORY_Settings_Device,
	SC_SCURICATEGORY_Settings_ZP_EQ,
	SC_SCURICATEGORY_Settings_ZP_AudioSettings,
	SC_SCURICATEGORY_Settings_ZP_Naming,
	SC_SCURICATEGORY_Settings_ZP_LineInSettings,
	SC_SCURICATEGORY_Settings_ZP_LineInSourceName,
	SC_SCURICATEGORY_Settings_ZP_LineInSourceLevel,
	SC_SCURICATEGORY_Settings_ZP_LineInAutoplayZone,
	SC_SCURICATEGORY_Settings_ZP_LineInIncludeGroupedZones,
	SC_SCURICATEGORY_Settings_ZP_LineInUseAutoplayVolume,
	SC_SCURICATEGORY_Settings_ZP_LineInAutoplayVolume,
	SC_SCURICATEGORY_Settings_ZP_LineOutLevel,
	SC_SCURICATEGORY_Settings_ZP_WhiteLED,
	SC_SCURICATEGORY_Settings_ZP_AdvancedRoomSettings,
	SC_SCURICATEGORY_Settings_ZP_VoiceFeedback,
	SC_SCURICATEGORY_Settings_ZP_CreateStereoPair,
	SC_SCURICATEGORY_Settings_ZP_SeparateStereoPair,
	SC_SCURICATEGORY_Settings_ZB_Naming,
	SC_SCURICATEGORY_Settings_ZB_WhiteLED,
	SC_SCURICATEGORY_Settings_WhiteLED,
	SC_SCURICATEGORY_Music_Services,
	SC_SCURICATEGORY_Settings_ZP_ChangeSpeakers,
	SC_SCURICATEGORY_Settings_ZP_ConfigureSUB,
	SC_SCURICATEGORY_Settings_ZP_RecalibrateSUB,
	SC_SCURICATEGORY_Settings_ZP_SUBEQ,
	SC_SCURICATEGORY_Settings_ZP_AddRemSUB,
	SC_SCURICATEGORY_Settings_ZP_AddRemSurround,
	SC_SCURICATEGORY_Settings_ZP_HTSetup,
	SC_SCURICATEGORY_Settings_ZP_TVDialogEQ,
	SC_SCURICATEGORY_Settings_ZP_SurroundEQ,
	SC_SCURICATEGORY_Settings_Advanced,
	SC_SCURICATEGORY_Settings_TV_IRSignalLight,
	SC_SCURICATEGORY_Settings_TV_IRRepeater,
	SC_SCURICATEGORY_Settings_TV_Autoplay,
	SC_SCURICATEGORY_Settings_TV_UngroupAutoplay,
	SC_SCURICATEGORY_Settings_Docks_Naming,
	SC_SCURICATEGORY_Settings_Docks_AutoPlayZone,
	SC_SCURICATEGORY_Settings_Docks_IncludeGroupedZones,
	SC_SCURICATEGORY_Settings_Docks_AutoPlayVolume,
	SC_SCURICATEGORY_Settings_Docks_WhiteLED,
	SC_SCURICATEGORY_Music_Pandora,
	SC_SCURICATEGORY_Music_Pandora_AddToStation,
}

    /// <summary>
    /// Sixty-nine identifiers are numbered from 0 (Root) to 68, the last entry. Like the other
    /// enums here, a value kept as a raw integer stays correct only while no member is inserted or
    /// reordered ahead of it.
    /// </summary>
    public enum SCFixedSCUriID : int {
	SC_FIXEDSCURI_Root,
	SC_FIXEDSCURI_Root_Music,
	SC_FIXEDSCURI_Root_More,
	SC_FIXEDSCURI_MusicLibrary,
	SC_FIXEDSCURI_LocalMedia,
	SC_FIXEDSCURI_Favorites,
	SC_FIXEDSCURI_Notifications,
	SC_FIXEDSCURI_Message_Center,
	SC_FIXEDSCURI_HomePage,
	SC_FIXEDSCURI_Playlists,
	SC_FIXEDSCURI_MyPlaylists,
	SC_FIXEDSCURI_HT_Sources,
	SC_FIXEDSCURI_LineIn,
	SC_FIXEDSCURI_UniversalSearch,
	SC_FIXEDSCURI_RecentlyPlayed,
	SC_FIXEDSCURI_SearchHome,
	SC_FIXEDSCURI_SearchHistory,
	SC_FIXEDSCURI_Services,
	SC_FIXEDSCURI_Services_AvailMusicServices,
	SC_FIXEDSCURI_Services_MusicServices,
	SC_FIXEDSCURI_Services_MusicServiceCatalog,
	SC_FIXEDSCURI_Settings,
	SC_FIXEDSCURI_Settings_MusicLibraryManagement,
	SC_FIXEDSCURI_Settings_AddPlayerOrSub,
	SC_FIXEDSCURI_Settings_AddBoost,
	SC_FIXEDSCURI_Settings_ZonePlayers,
	SC_FIXEDSCURI_Settings_ZoneBridges,
	SC_FIXEDSCURI_Settings_Docks,
	SC_FIXEDSCURI_Settings_AirPlay,
	SC_FIXEDSCURI_Settings_Controller,
	SC_FIXEDSCURI_Settings_ParentalControls,
	SC_FIXEDSCURI_ParentalControls_ExplicitFilter,
	SC_FIXEDSCURI_Settings_DateAndTime,
	SC_FIXEDSCURI_Settings_Advanced,
	SC_FIXEDSCURI_Settings_UsageData,
	SC_FIXEDSCURI_Settings_OnlineUpdate,
	SC_FIXEDSCURI_Settings_MyWelratra,
	SC_FIXEDSCURI_Settings_AboutWelratra,
	SC_FIXEDSCURI_Settings_Alarms,
	SC_FIXEDSCURI_Settings_AlarmMusic,
	SC_FIXEDSCURI_Settings_MusicShares,
	SC_FIXEDSCURI_Settings_Accounts,
	SC_FIXEDSCURI_Settings_ConnectedPartners,
	SC_FIXEDSCURI_SNF_Get_Help_Email_Us,
	SC_FIXEDSCURI_SNF_Get_Help_FAQ,
	SC_FIXEDSCURI_MusicLibrary_UpdateIndex,
	SC_FIXEDSCURI_MusicLibrary_SchedUpdateIndex,
	SC_FIXEDSCURI_MusicLibrary_SchedUpdateIndexTime,
	SC_FIXEDSCURI_MusicLibrary_CompilationAlbums,
	SC_FIXEDSCURI_MusicLibrary_SortFolderBy,
	SC_FIXEDSCURI_DateAndTime_TimeZone,
	SC_FIXEDSCURI_DateAndTime_InternetTime,
	SC_FIXEDSCURI_DateAndTime_Date,
	SC_FIXEDSCURI_DateAndTime_Time,
	SC_FIXEDSCURI_DebugMenu,
	SC_FIXEDSCURI_AdvancedSettings_Registration,
	SC_FIXEDSCURI_AdvancedSettings_SubmitDiags,
	SC_FIXEDSCURI_AdvancedSettings_ResetController,
	SC_FIXEDSCURI_AdvancedSettings_ShowMediaServers,
	SC_FIXEDSCURI_AdvancedSettings_ShowUPnP,
	SC_FIXEDSCURI_AdvancedSettings_AutoCheck4Updates,
	SC_FIXEDSCURI_AdvancedSettings_WirelessChannel,
	SC_FIXEDSCURI_AdvancedSettings_AudioCompression,
	SC_FIXEDSCURI_AdvancedSettings_UpdateIndex,
	SC_FIXEDSCURI_AdvancedSettings_Beta,
	SC_FIXEDSCURI_AdvancedSettings_ManageAccount,
	SC_FIXEDSCURI_AdvancedSettings_UsageData,
	SC_FIXEDSCURI_Services_MyMusicServices,
	SC_FIXEDSCURI_Settings_AddWelratraComponent,
}

    /// <summary>
    /// UNKNOWN is 0 and stays separate from NOGENDER at 4, so a zero value means unknown, not an
    /// explicit absence of gender.
    /// </summary>
    public enum SCGender : int {
	SCGENDER_UNKNOWN,
	SCGENDER_MASCULINE,
	SCGENDER_FEMININE,
	SCGENDER_NEUTER,
	SCGENDER_NOGENDER,
}

    /// <summary>
    /// SUCCESS_RESULT_CODE is 0, so a zero-initialized result reads as success.
    /// ERROR_UNKNOWN_RESULT_CODE comes last at 17.
    /// </summary>
    public enum SCIAPResult : int {
	SUCCESS_RESULT_CODE,
	ERROR_REQUEST_FAILED_RESULT_CODE,
	ERROR_RECEIPT_AUTH_RESULT_CODE,
	ERROR_SUBSCRIPTION_EXPIRED_RESULT_CODE,
	ERROR_INTERNAL_RESULT_CODE,
	ERROR_USER_NOT_FOUND_RESULT_CODE,
	ERROR_BAD_REQUEST_RESULT_CODE,
	ERROR_INVALID_PARAMETER_RESULT_CODE,
	ERROR_MISSING_PARAMETER_RESULT_CODE,
	ERROR_INVALID_SYNTAX_RESULT_CODE,
	ERROR_NOT_FOUND_RESULT_CODE,
	ERROR_UNSUPPORTED_REQUEST_METHOD_RESULT_CODE,
	ERROR_INTERNAL_ERROR_RESULT_CODE,
	ERROR_PURCHASE_FORBIDDEN,
	ERROR_PURCHASE_CANCELLED,
	ERROR_APPLE_CLOUD,
	ERROR_APPLE_PAYMENT,
	ERROR_UNKNOWN_RESULT_CODE,
}

    /// <summary>
    /// CONNECTED is 0, so an unassigned state reads as connected. DISCONNECTED is 1.
    /// </summary>
    public enum SCIBTDeviceState : int {
	BT_DEVICE_STATE_CONNECTED,
	BT_DEVICE_STATE_DISCONNECTED,
}

    public enum SCICrashReportProjectType : int {
	SC_INTERNAL_DEBUG,
	SC_ALPHA_BETA,
	SC_RELEASE,
}

    /// <summary>
    /// UNKNOWN is 0 and the default. DEFAULT is 1, so the member named DEFAULT is not the enum's
    /// default value.
    /// </summary>
    public enum SCIDeviceOutputMode : int {
	SCI_DEVICEVOLUME_OUTPUT_UNKNOWN,
	SCI_DEVICEVOLUME_OUTPUT_DEFAULT,
	SCI_DEVICEVOLUME_OUTPUT_HEADPHONES,
	SCI_DEVICEVOLUME_OUTPUT_FIXED,
}

    /// <summary>
    /// DEFAULT is 0, so here the member named DEFAULT is also the enum's default value.
    /// </summary>
    public enum SCIGroupVolumeMode : int {
	SCI_GROUPVOLUMEMODE_DEFAULT,
	SCI_GROUPVOLUMEMODE_FIXED,
	SCI_GROUPVOLUMEMODE_INDIVIDUAL_ONLY,
}

    public enum SCIInfoViewSize : int {
	SCIINFOVIEW_SIZE_NONE,
	SCIINFOVIEW_SIZE_FULL,
	SCIINFOVIEW_SIZE_MINI,
}

    /// <summary>
    /// SUCCESS is 0 and the default. FAILURE, CANCELED and WATCHDOG follow as 1 to 3, so any
    /// nonzero value is some kind of non-success.
    /// </summary>
    public enum SCIJoinSsidResult : int {
	JOIN_SSID_RESULT_SUCCESS,
	JOIN_SSID_RESULT_FAILURE,
	JOIN_SSID_RESULT_CANCELED,
	JOIN_SSID_RESULT_WATCHDOG,
}

    /// <summary>
    /// SUCCESS is 0. ALREADY_PAIRED has its own value, 3, so a check for equality with SUCCESS
    /// treats an existing pairing as a separate outcome.
    /// </summary>
    public enum SCIPairBTResult : int {
	PAIR_BT_RESULT_SUCCESS,
	PAIR_BT_RESULT_FAILURE,
	PAIR_BT_RESULT_CANCELED,
	PAIR_BT_RESULT_ALREADY_PAIRED,
}
}
