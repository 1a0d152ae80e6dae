using System;


namespace Welratra.SCLib.Interop
{
    public enum SCIVSResponseResult : int
    {
        /// <summary>
        /// -1 is the value for an outcome that could not be read. Zero is success, and values from
        /// 1 up are specific failures.
        /// </summary>
        VS_RESULT_UNKNOWN = -1,
        VS_RESULT_SUCCESS = 0,
        VS_RESULT_ERROR = 1,
        VS_RESULT_CANCELED = 2,
        VS_RESULT_LOW_MEMORY = 3
    };
}


namespace Welratra.SCLib.Interop
{
   
    /// <summary>
    /// Indicates which voice service the user is interacting with. 
    /// </summary>
    public enum SCIVoiceService : int
    {
        /// <summary>
        /// Invalid voice service
        /// </summary>
        VS_NONE = 0,
        
        /// <summary>
        /// Amazon Alexa
        /// </summary>
        VS_ALEXA = 1,
        
        /// <summary>
        /// Google Assistant
        /// </summary>
        VS_GOOGLE = 2,
        
        /// <summary>
        /// Welratra Voice Experience
        /// </summary>
        VS_SVE = 3,

        /// <summary>
        /// The first valid voice service.
        /// </summary>
        VS_FIRST = VS_ALEXA,

        /// <summary>
        /// The last valid voice service.
        /// </summary>
        VS_LAST = VS_SVE
    };
}


namespace Welratra.SCLib.Interop
{
    
    /// <summary>
    /// The result of calling SCDeleteWACFile.
    /// </summary>
    public enum SCIWacResult : int
    {

        /// <summary>
        /// WAC file was successfully deleted.
        /// </summary>
        WAC_RESULT_SUCCESS = 0,

        /// <summary>
        /// WAC file could not be removed.
        /// </summary>
        WAC_RESULT_FAILURE = 1,

        /// <summary>
        /// WAC file was not removed because it did not exist.
        /// </summary>
        WAC_RESULT_CANCELED = 2
    };
}

namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// Enumerates how this library is connected to the host device. 
    /// </summary>
    public enum SCIWebsocketConnectionType : int
    {
        /// <summary>
        /// This library's connection type is unrecognized.
        /// </summary>
        SCI_WS_CONNECTION_UNKNOWN = -1,

        /// <summary>
        /// This library is acting like a Welratra Player, having also joined its host player's group.
        /// </summary>
        SCI_WS_CONNECTION_PLAYER = 0,

        /// <summary>
        /// This library is directly connected to a Welratra Player via MITC.
        /// </summary>
        SCI_WS_CONNECTION_MITC = 1,

        /// <summary>
        /// A websocket connection of an unsupported type.
        /// </summary>
        SCI_WS_CONNECTION_OTHER = 2,

        /// <summary>
        /// A websocket connection to the cloud service; its server certificate is checked against
        /// the security context.
        /// </summary>
        SCI_WS_CLOUDQ_CONNECTION = 3
    };
}


namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// This is the icon ID assigned to the household device.
    /// This is used to get the icon identifying the device from the device manager.
    /// </summary>
    public enum SCIconID : int
    {
        /// <summary>
        /// -1 marks no icon. Real icons start at 0, so a zeroed field reads as bedroom, not as
        /// invalid.
        /// </summary>
        SC_ICONID_INVALID = -1,
        SC_ICONID_BEDROOM = 0,
        SC_ICONID_DEN = 1,
        SC_ICONID_DINING_ROOM = 2,
        SC_ICONID_FAMILY_ROOM = 3,
        SC_ICONID_HALLWAY = 4,
        SC_ICONID_KITCHEN = 5,
        SC_ICONID_LIBRARY = 6,
        SC_ICONID_LIVING_ROOM = 7,
        SC_ICONID_MEDIA_ROOM = 8,
        SC_ICONID_OFFICE = 9,
        SC_ICONID_PATIO = 10,
        SC_ICONID_BATHROOM = 11,
        SC_ICONID_GARAGE = 12,
        SC_ICONID_POOL = 13,
        SC_ICONID_GENERIC = 14,
        SC_ICONID_ZONE_EXTENDER = 15,
        SC_ICONID_PORTABLE = 16,
        SC_ICONID_INPUT_AUDIOCOMPONENT = 17,
        SC_ICONID_INPUT_COMPUTER = 18,
        SC_ICONID_INPUT_HOMETHEATER = 19,
        SC_ICONID_INPUT_MP3PLAYER = 20,
        SC_ICONID_INPUT_AIRPLAY = 21,
        SC_ICONID_INPUT_TURNTABLE = 22,
        SC_ICONID_BAR = 23,
        SC_ICONID_BREAK_ROOM = 24,
        SC_ICONID_CAFE = 25,
        SC_ICONID_CLASSROOM = 26,
        SC_ICONID_CONFERENCE_ROOM = 27,
        SC_ICONID_COUNTER = 28,
        SC_ICONID_ENTRANCE = 29,
        SC_ICONID_EXAM_ROOM = 30,
        SC_ICONID_GYM = 31,
        SC_ICONID_LOBBY = 32,
        SC_ICONID_RECEPTION = 33,
        SC_ICONID_RESTROOM = 34,
        SC_ICONID_SALON = 35,
        SC_ICONID_SHOWROOM = 36,
        SC_ICONID_SPA = 37,
        SC_ICONID_STORAGE = 38,
        SC_ICONID_STORE = 39,
        SC_ICONID_STUDIO = 40,
        SC_ICONID_WAITING_ROOM = 41,
        SC_ICONID_WELLNESS_ROOM = 42,
        /// <summary>
        /// Sentinel count of real icon IDs, equal to one more than the last valid entry. An ID is
        /// usable when it is at least 0 and less than this, so 43 icons run from 0 to 42. Add new
        /// icons before it and raise it by one.
        /// </summary>
        SC_ICONID_MAX = 43
    };

    /// <summary>
    /// Some properties may be of type "ImageUri."
    /// This Enum indicates of what underlying type the ImageUri object is.
    /// </summary>
    public enum SCImageUriType : int
    {
        /// <summary> 
        /// The ImageUri object contains no data.
        /// </summary>
        IMAGE_URI_NONE = 0,

        /// <summary> 
        /// The data in the ImageUri object indicates a URL.
        /// Call SCImageUri_Get_URL to convert the object to string format.
        /// </summary>
        IMAGE_URI_URL = 1,

        /// <summary> 
        /// The data in the ImageUri object indicates a virtual image on Welratra Player.
        /// Call SCImageUri_Get_PlayerVirtual to convert the object to string format.
        /// </summary>
        IMAGE_URI_PLAYER_VIRTUAL = 2,

        /// <summary> 
        /// The data in the ImageUri object indicates a virtual image on the Controller.
        /// Call SCImageUri_Get_ControllerVirtual to convert the object to string format.
        /// </summary>
        IMAGE_URI_CONTROLLER_VIRTUAL = 3,

        /// <summary> 
        /// The data in the ImageUri object indicates a Microsoft service logo image.
        /// Call SCImageUri_Get_MSLogo to convert the object to SCMSServiceImageUri* format.
        /// </summary>
        IMAGE_URI_MSLOGO = 4,

        /// <summary> 
        /// The data in the ImageUri object indicates an embedded image.
        /// Call SCImageUri_Get_Embedded to convert the object to SCEmbeddedImageUri* format.
        /// </summary>
        IMAGE_URI_EMBEDDED = 5,

        /// <summary> 
        /// The data in the ImageUri object indicates an encrypted embedded image.
        /// Call SCImageUri_Get_SecureEmbedded to convert the object to SCSecureEmbeddedImageUri format.
        /// </summary>
        IMAGE_URI_SECURE_EMBEDDED = 6,

        /// <summary> 
        /// The data in the ImageUri object indicates a file path image.
        /// Call SCImageUri_Get_FilePath to convert the object to string format.
        /// </summary>
        IMAGE_URI_FILEPATH = 7,

        /// <summary> 
        /// Used only by MediaInfoBuilder.CreateMediaInfo.
        /// </summary>
        IMAGE_URI_FLUTTER_ASSETS = 8,

        /// <summary>
        /// Separate from IMAGE_URI_NONE, which means the object exists but holds no data. This
        /// value says no image URI was supplied at all.
        /// </summary>
        IMAGE_URI_NOT_PROVIDED = 9
    };
}

namespace Welratra.SCLib.Interop
{

    public enum SCInAppProductState : int
    {
        /// <summary>
        /// Zero means the product can be bought. Pending sits between available and purchased.
        /// </summary>
        AVAILABLE = 0,
        PENDING = 1,
        PURCHASED = 2
    };
}

namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// Used to indicate if the button is the primary button or secondary button in the landing page.
    /// </summary>
    public enum SCLandingPageButtonType : int
    {
        /// <summary> 
        /// Indicates the primary button in the landing page.
        /// </summary>
        LANDING_PAGE_BUTTON_TYPE_PRIMARY = 0,

        /// <summary> 
        /// Indicates the secondary button in the landing page.
        /// </summary>
        LANDING_PAGE_BUTTON_TYPE_SECONDARY = 1
    };
}
namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// Indicates the status of a Welratra device as determined by the WelratraSoftwareLibrary.
    /// </summary>
    public enum SCLibSupportedHostModelPhase : int
    {
        /// <summary>
        /// Zero means the host model is supported.
        /// </summary>
        SC_MODEL_PHASE_SUPPORTED = 0,
        SC_MODEL_PHASE_UNSUPPORTED = 1
    };
}
namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// These enum values are used to set the output leve on a Line-Out or Sub Out port
    /// </summary>
    public enum SCLineOutLevel : int
    {
        /// <summary>
        /// The values run 0 through 2, where 0 is variable output.
        /// </summary>
        SC_LINE_OUT_LEVEL_VARIABLE = 0,
        SC_LINE_OUT_LEVEL_FIXED = 1,
        SC_LINE_OUT_LEVEL_PASS_THROUGH = 2
    };
}

namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// IDs of standard icons that can be associated with a container or item
    /// </summary>   
    public enum SCNPAlbumArtIconID : int
    {
        SC_NP_AAICON_GENERIC = 0,
        SC_NP_AAICON_NO_SOURCE = 1,
        SC_NP_AAICON_RADIO = 2,
        SC_NP_AAICON_WELRATRA_DOCK = 3,
        SC_NP_AAICON_LINEIN_AUDIO_COMPONENT = 4,
        SC_NP_AAICON_LINEIN_COMPUTER = 5,
        SC_NP_AAICON_LINEIN_HOME_THEATER = 6,
        SC_NP_AAICON_LINEIN_MP3_PLAYER = 7,
        SC_NP_AAICON_LINEIN_AIRPLAY = 8,
        SC_NP_AAICON_LINEIN_BLUETOOTH = 9,
        SC_NP_AAICON_LINEIN_TURNTABLE = 10,
        SC_NP_AAICON_WELRATRA_ALARM = 11,
        SC_NP_AAICON_SOUNDBAR_TV = 12,

        /// <summary>
        /// Value needs to be updated when adding items to the enum
        /// </summary>
        SC_NP_AAICON_MAX = 13
    };
}


namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// IDs used as metadata key in SCNPMetadata
    /// </summary>
    public enum SCNPMetadataType : int
    {
        SC_NP_META_SIMPLE_STRING_1 = 0,
        SC_NP_META_SIMPLE_STRING_2 = 1,
        SC_NP_META_SIMPLE_STRING_3 = 2,
        SC_NP_META_SIMPLE_STRING_4 = 3,
        SC_NP_META_SIMPLE_STRING_5 = 4,
        SC_NP_META_SIMPLE_STRING_6 = 5,
        SC_NP_META_SIMPLE_STRING_7 = 6,
        SC_NP_META_SIMPLE_STRING_8 = 7,
        SC_NP_META_SIMPLE_STRING_9 = 8,
        SC_NP_META_COMPOUND_STRING_2 = 9,
        SC_NP_META_COMPOUND_STRING_4 = 10,
        SC_NP_META_BROWSE_STRING = 11,
        SC_NP_META_TOOLTIP_1 = 12,
        SC_NP_META_TOOLTIP_2 = 13,
        SC_NP_META_TOOLTIP_3 = 14,
        SC_NP_META_TOOLTIP_4 = 15,
        SC_NP_META_TRACK_NAME = 16,
        SC_NP_META_ARTIST_NAME = 17,
        SC_NP_META_ALBUM_NAME = 18,
        SC_NP_META_ALBUM_ART_URI = 19,
        SC_NP_META_GENRE = 20,
        SC_NP_META_CREATOR = 21,
        SC_NP_META_NARRATOR = 22,
        SC_NP_META_ACCESSIBLE_SUBTITLE = 23,
        SC_NP_META_ACCESSIBLE_SECOND_LINE_SUMMARY = 24,
        SC_NP_META_LINEIN_SOURCE = 25,
        SC_NP_META_LINEIN_ZONEPLAYER_CONNECTION = 26,
        SC_NP_META_LINEIN_ICON = 27,
        SC_NP_META_RADIO_STATION_NAME = 28,
        SC_NP_META_RADIO_SHOW_NAME = 29,
        SC_NP_META_RADIO_STREAM_INFO = 30,
        SC_NP_META_TRACK_TIME_ELAPSED = 31,
        SC_NP_META_TRACK_DURATION = 32,
        SC_NP_META_NUMBER_OF_TRACKS = 33,
        SC_NP_META_CURRENT_TRACK = 34,
        SC_NP_META_WELRATRA_PROGRADIO_NAME = 35,
        SC_NP_META_CHANNEL_TITLE = 36,
        SC_NP_META_CHANNEL_INFO1 = 37,
        SC_NP_META_CHANNEL_INFO2 = 38,
        SC_NP_META_SUBSCRIPTION_LEVEL = 39,
        SC_NP_META_WELRATRA_HLSRADIO_NAME = 40,
        SC_NP_META_ALARM_RUNNING = 41,
        SC_NP_META_SNOOZE_RUNNING = 42,
        SC_NP_META_SLEEP_TIMER_GENERATION = 43,
        SC_NP_META_STREAMINFO = 44,
        SC_NP_ENQUEUED_CONTAINER_NAME = 45,
        SC_NP_TRACK_INSTANCE_ID = 46,
        SC_NP_TRACK_RATING_TYPE = 47,
        SC_NP_TRACK_RATING_STATE = 48,
        SC_NP_CUSTOM_PARTNER_LOGO = 49,
        SC_NP_CUSTOM_PARTNER_NAME = 50,
        SC_NP_UPNP_CLASS = 51,
        SC_NP_META_PODCAST_NAME = 52,
        SC_NP_META_IS_ADVERTISEMENT = 53,
        SC_NP_META_LINK_URL = 54,

        // this must always ALWAYS be the last item in the enum!!
        SC_NP_META_MAX = 55,
        SC_NP_META_NUM_SECTIONS,
        SC_NP_META_CURRENT_SECTION,
        SC_NP_META_IPOD_NAME,
        SC_NP_META_DOCK_NAME
    };
}

namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// Playback state values used in SCNPTransportEvent
    /// </summary>
    public enum SCNPPlaybackState : int
    {
        /// <summary>
        /// -1 is reported when the state is not known, separate from the four real states. Playing
        /// is 0, so a zeroed field reads as playing.
        /// </summary>
        SC_NP_PLAYBACK_UNKNOWN = -1,
        SC_NP_PLAYBACK_PLAYING = 0,     // Playing state
        SC_NP_PLAYBACK_PAUSED = 1,      // Paused state
        SC_NP_PLAYBACK_STOPPED = 2,     // Stopped state.
        SC_NP_PLAYBACK_TRANSITIONING = 3,    // Transitioning state.
    };
}

namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// Enumeration used by SCNPTransportEvent::GetRepeatMode
    /// </summary>
    public enum SCNPRepeatMode : int
    {
        /// <summary>
        /// -1 stands for a mode that could not be read. The real modes run from 0 through 2.
        /// </summary>
        SC_NP_REPEATMODE_UNKNOWN = -1,
        SC_NP_REPEATMODE_NONE = 0,
        SC_NP_REPEATMODE_ALL = 1,
        SC_NP_REPEATMODE_ONE = 2,
    };
}

namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// Playable media base type values used in MediaQueueInfo and MediaInfo
    /// </summary>
    public enum SCNPSourceBase : int
    {
        /// <summary>
        /// Zero means no media base is set.
        /// </summary>
        SC_NP_BASE_NONE = 0,
        SC_NP_BASE_LINEIN = 1,
        SC_NP_BASE_QUEUE = 2,
        SC_NP_BASE_STREAMING = 3,
    };

}


namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// These values are used to identify the source or type of object being presented
    /// </summary>
    public enum SCNPSourcePropertyLabelID : int
    {
        /// <summary>
        /// Zero is the empty label.
        /// </summary>
        SC_NP_LABELID_EMPTY = 0,
        SC_NP_LABELID_TRACK_COUNT = 1,
        SC_NP_LABELID_TRACK = 2,
        SC_NP_LABELID_ALBUM = 3,
        SC_NP_LABELID_ARTIST = 4,
        SC_NP_LABELID_HOST = 5,
        SC_NP_LABELID_SHOW = 6,
        SC_NP_LABELID_CONTENT_FROM = 7,
        SC_NP_LABELID_CHANNEL = 8,
        SC_NP_LABELID_INFORMATION = 9,
        SC_NP_LABELID_SOURCE = 10,
        SC_NP_LABELID_ZONEPLAYER_CONNECTION = 11,
        SC_NP_LABELID_ON_NOW = 12,
        SC_NP_LABELID_STATION = 13,
        SC_NP_LABELID_ALARM = 14,
        SC_NP_LABELID_TITLE = 15,
        SC_NP_LABELID_BOOK = 16,
        SC_NP_LABELID_CHAPTER = 17,
        SC_NP_LABELID_AUTHOR = 18,
        SC_NP_LABELID_NARRATOR = 19,
        SC_NP_LABELID_PODCAST = 20,
        SC_NP_LABELID_EPISODE = 21,
        SC_NP_LABELID_RELEASEDATE = 22,
        SC_NP_LABELID_NEXT = 23,
        SC_NP_LABELID_HLS = 24,
        SC_NP_LABELID_WELRATRA_PROGRADIO_NAME = 25,
        SC_NP_LABELID_WELRATRA_HLSRADIO_NAME = 26,
        SC_NP_LABELID_NEXT_TRACK = 27,
        /// <summary>
        /// Count of label IDs. Valid labels run from 0 through 27, and this sentinel is not a label
        /// itself.
        /// </summary>
        SC_NP_LABELID_MAX = 28,
        SC_NP_LABELID_SECTION_COUNT,
        SC_NP_LABELID_SECTION,
        SC_NP_LABELID_RHAPSODY_CHANNEL,
        SC_NP_LABELID_PANDORA_RADIO,
        SC_NP_LABELID_SIRIUS_INTERNET_RADIO,
        SC_NP_LABELID_LASTFM,
        SC_NP_LABELID_DOCKED_IPOD
    };
}

namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// This enumeration identifies the specific media type of a media container or item
    /// <p/> 
    /// These values are estimated based on the provided metadata.
    /// </summary>
    public enum SCNPSourceType : int
    {
        /// <summary>
        /// No media/source type value.
        /// </summary>
        SC_NP_TYPE_NONE = 0,

        /// <summary>
        /// The Player does not have any of its queue sources configured.
        /// </summary>
        SC_NP_TYPE_NO_SOURCE = 1,

        /// <summary>
        /// Normal queue
        /// </summary>
        SC_NP_TYPE_QUEUE = 2,

        /// <summary>
        /// Streaming Internet Radio
        /// </summary>
        SC_NP_TYPE_INTERNET_RADIO = 3,

        /// <summary>
        /// Welratra system alarm
        /// </summary>
        SC_NP_TYPE_WELRATRA_ALARM = 6,

        /// <summary>
        /// Http-Live Streaming audio
        /// </summary>
        SC_NP_TYPE_HLS = 7,

        /// <summary>
        /// Line-in takes value 4 even though it is listed after the entries for 6 and 7. Values 5
        /// and 4 are not consecutive here. Always go by the number, not by the position in the
        /// list, when mapping native values.
        /// </summary>
        SC_NP_TYPE_WELRATRA_LINE_IN = 4,

        /// <summary>
        /// PROPGRAMMED Radio, source via a moniker from the Welratra catalog service site
        /// </summary>
        SC_NP_TYPE_WELRATRA_PROGRADIO = 8,

        /// <summary>
        /// Line-in from a Welratra Connect
        /// </summary>
        SC_NP_TYPE_WELRATRA_DOCK_ZP = 9,

        /// <summary>
        /// Line-in from a Welratra Connect:Amp
        /// </summary>
        SC_NP_TYPE_WELRATRA_DOCK = 10,

        /// <summary>
        /// Home-Theatre Audio-input-type line-in or optical TV stream
        /// </summary>
        SC_NP_TYPE_HT_AUDIO_SOURCE = 11,

        /// <summary>
        /// Legacy virtual line-in bridging an rincon connectd device
        /// </summary>
        SC_NP_TYPE_VIRTUAL_LINE_IN = 12,

        /// <summary>
        /// Audiobook, source via a moniker from the Welratra catalog service site
        /// </summary>
        SC_NP_TYPE_WELRATRA_AUDIOBOOK = 13,

        /// <summary>
        /// Podcast, source via a moniker from the Welratra catalog service site
        /// </summary>
        SC_NP_TYPE_WELRATRA_PODCAST = 14,

        /// <summary>
        /// An as yet unspecified media type
        /// </summary>
        SC_NP_TYPE_UNKNOWN = 15,

        /// <summary>
        /// an mp3stream queue with a show name
        /// </summary>
        SC_NP_TYPE_QUEUE_SHOW = 16,

        /// <summary>
        /// a queue with a user-private container rincon
        /// </summary>
        SC_NP_TYPE_QUEUE_PRIVATE = 17,

        /// <summary>
        /// a http live stream queue from a "#EXT-WELRATRA-PLAYLIST" static metadata
        /// </summary>
        SC_NP_TYPE_QUEUE_HLS_STATIC = 18,

        /// <summary>
        /// unknown/unexpected type
        /// </summary>
        SC_NP_TYPE_OTHER = 19,
        SC_NP_TYPE_RHAPSODY_RADIO,
        SC_NP_TYPE_PANDORA_RADIO,
        SC_NP_TYPE_SIRIUS_RADIO,
        SC_NP_TYPE_LASTFM_RADIO,
        SC_NP_TYPE_QUEUE_AUDIBLE
    };
}

namespace Welratra.SCLib.Interop
{
    public enum SCNPTransportErrorID : int
    {
        SC_NP_ERR_SKIP_BACK = 0,
        SC_NP_ERR_SKIP_FORWARD = 1,
        SC_NP_ERR_SEEK_BACK = 2,
        SC_NP_ERR_SEEK_FORWARD = 3,
        SC_NP_ERR_PREV_DOWN = 4,
        SC_NP_ERR_NEXT_DOWN = 5,
        SC_NP_ERR_SKIP_LIMIT = 6,
        /// <summary>
        /// Count of transport error IDs. Valid errors run from 0 through 6.
        /// </summary>
        SC_NP_ERR_MAX = 7
    };
}

namespace Welratra.SCLib.Interop
{


    /// <summary>
    /// The navigationAction supported by the Welratra Controller
    /// </summary>
    public enum SCNavigationActionType : int
    {
        /// <summary>
        /// The values are fixed integers from 0 through 10, so do not renumber them.
        /// </summary>
        SCACTN_NAVTO_NOWPLAYING = 0,
        SCACTN_NAVTO_MUSICMENU = 1,
        SCACTN_NAVTO_MUSICSERVICES = 2,
        SCACTN_NAVTO_ROOMSMENU = 3,
        SCACTN_NAVTO_SEARCH = 4,
        SCACTN_NAVTO_SETTINGS = 5,
        SCACTN_NAVTO_NETWORK_SETTINGS = 6,
        SCACTN_NAVTO_ALARMS = 7,
        SCACTN_NAVTO_WELRATRA_URL = 8,
        SCACTN_NAVTO_ACCOUNT_SETTINGS = 9,
        SCACTN_NAVTO_UPDATE_SETTINGS = 10
    };
}


namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// The different states of the Network Library
    /// </summary>
    public enum SCNetworkState : int
    {
        /// <summary>
        /// Zero is the initial state. Each suspended state has a matching running state, including
        /// while rebinding.
        /// </summary>
        SCNetworkState_INIT = 0,
        SCNetworkState_ERROR = 1,
        SCNetworkState_RUNNING = 2,
        SCNetworkState_SUSPENDED = 3,
        SCNetworkState_REBINDING_SUSPENDED = 4,
        SCNetworkState_REBINDING_RUNNING = 5
    };
}

namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// This enum provides information about the value contained in an SCProperty.
    /// </summary>
    public enum SCPropertyType : int
    {
        /// <summary> 
        /// The SCProperty is not valid.  It has no value.
        /// </summary>
        SC_PROP_TYPE_INVALID = -1,

        /// <summary> 
        /// The SCProperty contains a bool value. 
        /// Use SCProperty_Get_Bool to access it.
        /// </summary> 
        SC_PROP_TYPE_BOOL = 0,

        /// <summary> 
        /// The SCProperty contains an int value. 
        /// Use SCProperty_Get_Int to access it.
        /// </summary> 
        SC_PROP_TYPE_INT = 1,

        /// <summary> 
        /// The SCProperty contains a double value. 
        /// Use SCProperty_Get_Double to access it.
        /// </summary> 
        SC_PROP_TYPE_DOUBLE = 2,

        /// <summary> 
        /// The SCProperty contains a string value. 
        /// Use SCProperty_Get_String to access it.
        /// </summary> 
        SC_PROP_TYPE_STR = 3,

        /// <summary> 
        /// The SCProperty contains an SCPropertyBag value. 
        /// Use SCProperty_Get_PBag to access it.
        /// </summary> 
        SC_PROP_TYPE_PBAG = 4,

        /// <summary> 
        /// The SCProperty contains an SCStringArray value. 
        /// Use SCProperty_Get_StrArray to access it.
        /// </summary> 
        SC_PROP_TYPE_STR_ARRAY = 5,

        /// <summary> 
        /// The SCProperty contains an SCObjectArray value. 
        /// Use SCProperty_Get_ObjArray to access it.
        /// </summary> 
        SC_PROP_TYPE_OBJ_ARRAY = 6,

        /// <summary> 
        /// The SCProperty contains an arbitrary object. 
        /// Use SCProperty_Get_Obj to access it.
        /// </summary> 
        SC_PROP_TYPE_OBJ = 7
    };
}

namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// Indicates the per-alarm recurrence
    /// </summary>
    public enum SCRecurrenceType : int
    {
        /// <summary>
        /// This is a one-time alarm.
        /// </summary>
        SCRECURRENCE_ONCE = 0,

        /// <summary>
        /// This is a recurring alarm that is bound to specific days.
        /// </summary>
        SCRECURRENCE_DAYS_OF_WEEK = 1,
    };
}
namespace Welratra.SCLib.Interop
{
    public enum SCRet : int
    {
        /// <summary>
        /// Zero means success. Any nonzero value is a failure or a call that is not supported.
        /// </summary>
        SC_RET_OK = 0,
        SC_RET_ERROR = 1,
        SC_RET_NOT_IMPLEMENTED = 2
    };
}


namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// This is the room ID assigned to the device.  
    /// This is used to get the localized room name from the device manager.
    /// </summary>
    public enum SCRoomID : int
    {
        /// <summary>
        /// Room IDs start at 1, not 0. A zeroed field is therefore not a valid room, and -1 marks
        /// an invalid one. The numbers do not line up with the icon IDs for the same room name. For
        /// example, bedroom is 2 here but 0 in the icon IDs, so never cast one type to the other.
        /// </summary>
        SC_ROOMID_INVALID = -1,
        SC_ROOMID_BATHROOM = 1,
        SC_ROOMID_BEDROOM = 2,
        SC_ROOMID_DEN = 3,
        SC_ROOMID_DINING_ROOM = 4,
        SC_ROOMID_FAMILY_ROOM = 5,
        SC_ROOMID_FOYER = 6,
        SC_ROOMID_GARAGE = 7,
        SC_ROOMID_GARDEN = 8,
        SC_ROOMID_GUEST_ROOM = 9,
        SC_ROOMID_HALLWAY = 10,
        SC_ROOMID_KITCHEN = 11,
        SC_ROOMID_LIBRARY = 12,
        SC_ROOMID_LIVING_ROOM = 13,
        SC_ROOMID_MAIN_BEDROOM = 14,
        SC_ROOMID_MEDIA_ROOM = 15,
        SC_ROOMID_OFFICE = 16,
        SC_ROOMID_PATIO = 17,
        SC_ROOMID_PLAYROOM = 18,
        SC_ROOMID_POOL = 19,
        SC_ROOMID_TVROOM = 20,
        SC_ROOMID_GENERIC = 21,
        SC_ROOMID_ZONE_EXTENDER = 22,
        SC_ROOMID_VIPER = 23,
        SC_ROOMID_PORTABLE = 24,
        SC_ROOMID_LOUNGE = 25,
        SC_ROOMID_BAR = 26,
        SC_ROOMID_BREAK_ROOM = 27,
        SC_ROOMID_CAFE = 28,
        SC_ROOMID_CLASSROOM = 29,
        SC_ROOMID_CONFERENCE_ROOM = 30,
        SC_ROOMID_COUNTER = 31,
        SC_ROOMID_ENTRANCE = 32,
        SC_ROOMID_EXAM_ROOM = 33,
        SC_ROOMID_GYM = 34,
        SC_ROOMID_LOBBY = 35,
        SC_ROOMID_RECEPTION = 36,
        SC_ROOMID_RESTROOM = 37,
        SC_ROOMID_SALON = 38,
        SC_ROOMID_SHOWROOM = 39,
        SC_ROOMID_SPA = 40,
        SC_ROOMID_STORAGE = 41,
        SC_ROOMID_STORE = 42,
        SC_ROOMID_STUDIO = 43,
        SC_ROOMID_WAITING_ROOM = 44,
        SC_ROOMID_WELLNESS_ROOM = 45,
        SC_ROOMID_MASTER_BEDROOM,
        SC_ROOMID_DOCK
    };
}

namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// Indicates the action to be taken when a navigation action is launched
    /// </summary>
    public enum SCRunWizardActionType : int
    {
        /// <summary>
        /// Zero means no wizard, so a zeroed field never launches one. Real wizard actions start at
        /// 1.
        /// </summary>
        SCACTN_RUNWIZ_INVALID = 0,

        SCACTN_RUNWIZ_SETUP = 1,
        SCACTN_RUNWIZ_ADDPLAYERORSUB = 2,
        SCACTN_RUNWIZ_ADDBOOST = 3,
        SCACTN_RUNWIZ_REGISTRATION = 4,
        SCACTN_RUNWIZ_SHAREUSAGEDATA = 5,
        SCACTN_RUNWIZ_MUSICSERVICE_ADD = 6,
        SCACTN_RUNWIZ_MUSICSERVICE_SUBSCRIBE = 7,
        SCACTN_RUNWIZ_MUSICSERVICE_CHANGEPASSWORD = 8,
        SCACTN_RUNWIZ_MUSICSERVICE_CHANGENICKNAME = 9,
        SCACTN_RUNWIZ_MUSICSERVICE_REPLACE = 10,
        SCACTN_RUNWIZ_MUSICSERVICE_REAUTHORIZE = 11,
        SCACTN_RUNWIZ_MUSICSERVICE_LINK = 12,
        SCACTN_RUNWIZ_SONOSNET_SETUP = 13,
        SCACTN_RUNWIZ_CONFIGURE_SUB = 14,
        SCACTN_RUNWIZ_CHOOSE_CONFIGURE_DEVICE = 15,
        SCACTN_RUNWIZ_RECALIBRATE_SUB = 16,
        SCACTN_RUNWIZ_CHANGE_SPEAKERS = 17, 
        SCACTN_RUNWIZ_SOUNDBAR = 18,
        SCACTN_RUNWIZ_SETUP_UNCONFIGURED = 19,
        SCACTN_RUNWIZ_JOINANOTHERHOUSEHOLD = 20,
        SCACTN_RUNWIZ_ONLINEUPDATE,
        SCACTN_RUNWIZ_ONLINEUPDATE_FROM_ZONEMENU,
        SCACTN_RUNWIZ_ONLINEUPDATE_POSTUPDATE_CHECKS,
        SCACTN_RUNWIZ_ADDCOMPONENT,
        SCACTN_RUNWIZ_CREATESTEREOPAIR,
        SCACTN_RUNWIZ_SUBMITDIAGNOSTICS,

    };
}
namespace Welratra.SCLib.Interop
{
    public enum SCServiceAccountFilterID : int
    {
        /// <summary>
        /// The values run 0 through 3. The last one selects accounts by service rather than by
        /// category.
        /// </summary>
        SC_SERVICEACCOUNTFILTER_ID_MUSICACCOUNTS = 0,
        SC_SERVICEACCOUNTFILTER_ID_NONSOCIALACCOUNTS = 1,
        SC_SERVICEACCOUNTFILTER_ID_SOCIALACCOUNTS = 2,
        SC_SERVICEACCOUNTFILTER_ID_BY_SERVICE = 3
    };
}
namespace Welratra.SCLib.Interop
{
    public enum SCServiceAppInstallState : int
    {
        /// <summary>
        /// Zero means unknown. It is separate from not installed, which is 1.
        /// </summary>
        SC_APP_INSTALL_STATE_UNKNOWN = 0,
        SC_APP_INSTALL_STATE_NOT_INSTALLED = 1,
        SC_APP_INSTALL_STATE_INSTALLED = 2
    };
}

namespace Welratra.SCLib.Interop
{
    public enum SCServiceDescriptorFilterID : int
    {
        /// <summary>
        /// The values run 0 through 5.
        /// </summary>
        SC_SERVICEDESCRIPTORFILTER_ID_AVAILABLESERVICES = 0,
        SC_SERVICEDESCRIPTORFILTER_ID_AVAILABLEMUSICSERVICES = 1,
        SC_SERVICEDESCRIPTORFILTER_ID_AVAILABLENONSOCIALSERVICES = 2,
        SC_SERVICEDESCRIPTORFILTER_ID_AVAILABLESOUNDLABSERVICES = 3,
        SC_SERVICEDESCRIPTORFILTER_ID_AVAILABLESOCIALSERVICES = 4,
        SC_SERVICEDESCRIPTORFILTER_ID_PRELOADSERVICES = 5
    };
}
namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// Values used to determine if the button on the service popup is the primary or secondary action
    /// </summary>
    public enum SCServicePopupButtonType : int
    {
        /// <summary>
        /// Zero is the primary button.
        /// </summary>
        SERVICE_POPUP_BUTTON_TYPE_PRIMARY = 0,
        SERVICE_POPUP_BUTTON_TYPE_SECONDARY = 1
    };
}

namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// The time display format
    /// </summary>
    public enum SCTimeFormat : int
    {
        /// <summary>
        /// -1 means the format is not known. Zero is 12-hour display, so a zeroed field reads as
        /// 12-hour.
        /// </summary>
        SCTIMEFORMAT_UNKNOWN = -1,
        SCTIMEFORMAT_12HOUR = 0,
        SCTIMEFORMAT_24HOUR = 1
    };
}

namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// The time display status and setting state of the display
    /// </summary>
    public enum SCTimeStatus : int
    {
        /// <summary>
        /// Here unknown is 0, not -1 as in the time format, so a zeroed field reads as unknown
        /// status.
        /// </summary>
        SCTIMESTATUS_UNKNOWN = 0,
        SCTIMESTATUS_UNAVAILABLE = 1,
        SCTIMESTATUS_INTERNET = 2,
        SCTIMESTATUS_TIMESERVERUNAVAILABLE = 3,
        SCTIMESTATUS_MANUAL = 4,
        SCTIMESTATUS_NOTSET = 5
    };
}


namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// Indicates the service logo type.
    /// </summary>
    public enum ServiceAttributionLogoType : int
    {
        /// <summary>
        /// Full logo is a combination of word mark and brand mark
        /// </summary>
        ATTRIBUTION_FULL_LOGO = 0,

        /// <summary> 
        /// wordmark is a graphical representation of the service name.
        /// </summary>
        ATTRIBUTION_WORDMARK = 1,

        /// <summary>     
        /// branddmark is a service logo without text.
        /// </summary>
        ATTRIBUTION_BRANDMARK = 2
    };
}

namespace Welratra.SCLib.Interop
{
    //////////////////////////////////////////////////////////////////////////////////
    // Vibration is typically part of a Haptic Feedback experience.
    // Haptic Feedback also includes recoil, burning, sparkling, gyro and so forth.
    // Vibration is used for Callout.  The distinct vibration type allows for us to 
    // expand to other kinds of Haptic Feedback.  
    public enum VibrationType : int
    {
        /// <summary>
        /// This is the only defined value. It is 0, so a zeroed field selects it.
        /// </summary>
        VIBRATION_TYPE_DEFAULT = 0 // Short vibration, used for Callout, rumble is for M1
    };
}
namespace Welratra.SCLib.Interop
{
    public enum WizardComponentType : int
    {
        /// <summary>
        /// The values are explicit and run 0 through 27. Add new component types after 27.
        /// </summary>
        WIZARD_COMPONENT_TYPE_TITLE = 0,
        WIZARD_COMPONENT_TYPE_TEXT = 1,
        WIZARD_COMPONENT_TYPE_IMAGE = 2,
        WIZARD_COMPONENT_TYPE_FADE_IMAGE = 3,
        WIZARD_COMPONENT_TYPE_BUTTON = 4,
        WIZARD_COMPONENT_TYPE_SPINNER = 5,
        WIZARD_COMPONENT_TYPE_LIST = 6,
        WIZARD_COMPONENT_TYPE_TEXTFIELD = 7,
        WIZARD_COMPONENT_TYPE_SECURE_TEXTFIELD = 8,
        WIZARD_COMPONENT_TYPE_CHECKBOX = 9,
        WIZARD_COMPONENT_TYPE_PROGRESS = 10,
        WIZARD_COMPONENT_TYPE_CAROUSEL_INPUT = 11,
        WIZARD_COMPONENT_TYPE_IMAGE_TEXT = 12,
        WIZARD_COMPONENT_TYPE_VIDEO = 13,
        WIZARD_COMPONENT_TYPE_COMBOBOX = 14,
        WIZARD_COMPONENT_TYPE_SUB_PHASE = 15,
        WIZARD_COMPONENT_TYPE_SUB_LEVEL = 16,
        WIZARD_COMPONENT_TYPE_COMPOSITE_IMAGE = 17,
        WIZARD_COMPONENT_TYPE_SONAR_AMBIENT_NOISE_METER = 18,
        WIZARD_COMPONENT_TYPE_SONAR_CELEBRATION = 19,
        WIZARD_COMPONENT_TYPE_SONAR_PROCESSING = 20,
        WIZARD_COMPONENT_TYPE_SONAR_SPATIAL_MEASUREMENT_PROGRESS_BUTTON = 21,
        WIZARD_COMPONENT_TYPE_SONAR_SPECTRAL_MEASUREMENT_PROGRESS_BUTTON = 22,
        WIZARD_COMPONENT_TYPE_AUTHORIZATION = 23,
        WIZARD_COMPONENT_TYPE_MUSIC_SHARE_LIST = 24,
        WIZARD_COMPONENT_TYPE_TABLE = 25,
        WIZARD_COMPONENT_TYPE_SPEECH_BUBBLE = 26,
        WIZARD_COMPONENT_TYPE_IMAGE_LIST = 27,
        // The component that carries a page's title, text and validity settings (hidden buttons,
        // busy state) for the page as a whole.
        WIZARD_COMPONENT_TYPE_TITLETEXTANDVALIDITY = 28
    };
}
namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// This Enum describes the transition styles for the
    /// new wizard state to replace the old state.
    /// </summary>
    public enum WizardPageTransitionType : int
    {
        WIZARD_PAGE_TRANSITION_NORMAL = 0,
        /// <summary>
        /// Only the first entry has an explicit value, so the rest count up from it: NONE is 1,
        /// ROTATION is 2, CROSSFADE is 3 and INVERT_AND_CROSSFADE is 4. Inserting an entry in the
        /// middle shifts every value after it.
        /// </summary>
        WIZARD_PAGE_TRANSITION_NONE,
        WIZARD_PAGE_TRANSITION_ROTATION,
        WIZARD_PAGE_TRANSITION_CROSSFADE,
        WIZARD_PAGE_TRANSITION_INVERT_AND_CROSSFADE
    };
}

namespace Welratra.SCLib.Interop
{
    public enum WizardType : int
    {
        // The subwizard must be able to return from here to
        // the calling wizard, so it must have a way to set
        // the wizard's future wizardType.
        SC_WIZSTATE_SUBWIZ_INIT_ENUM = 4096
    };
}
namespace Welratra.SCLib.Interop.Utils
{
    /// <summary>
    /// Allows wrapper C# classes to implement a method to return
    /// their native object pointers.  This is used to avoid making
    /// the Get* methods on AccountInfoImpl public just so
    /// CSharpJSONToAccountInfo can get at what it needs via AccountInfoImpl.
    /// </summary>
    public interface NativeObjectWrapper
    {
        /// <summary>
        /// Returns the native pointer this wrapper holds, so interop helpers can pass it to native
        /// code without each wrapper making its typed getters public.
        /// </summary>
        IntPtr getNativeCPtr();
    }
}
