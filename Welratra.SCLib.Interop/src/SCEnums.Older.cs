namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// This enum type defines the different types for the data within a DIDL:RES container.
    /// </summary>
    public enum ResURIDataType
    {
        /// <summary>
        /// Numeric values cross the native boundary, so existing values must not be renumbered.
        /// </summary>
        TYPE_TRACK          = 0,
        TYPE_IMAGE          = 1,
        TYPE_PLAYLIST       = 2,
    }

   /// <summary>
    /// This enum type specifies the type of a SCAction that was triggered by
    /// an SCController.  The action type determines what function should be
    /// performed by the client when that SCActionadController is triggered.
    /// </summary>
    public enum SCNavigationActionType
    {
        /// <summary>
        /// The default action when a user selects NowPlaying from the Main Menu
        /// or clicks an album art image on the current NowPlaying screen.
        /// </summary>
        SCACTN_NAVTO_NOWPLAYING	   = 0,

        /// <summary>
        /// The default action when a user selects Music from the Main Menu.
        /// </summary>
        SCACTN_NAVTO_MUSICMENU	   = 1,
    }



    /// <summary>
    /// This enum type specifies the type of a SCAction that was triggered by 
    // an SCController
    /// </summary>
    public enum SCDisplayCustomControlActionType
    {
       // AboutWelratra
       SCACTN_CUSTOMCTL_ABOUTSONOS          = 0,
       // Music > Equalization
       SCACTN_CUSTOMCTL_MUSICEQ             = 1, 
       // Music > SubEqualization
       SCACTN_CUSTOMCTL_SUBEQ               = 2,
       // Settings > Advanced > Reset Controller
       SCACTN_CUSTOMCTL_RESETCONTROLLER     = 3,  
       // Configure Dealer Mode
       SCACTN_CUSTOMCTL_DEALERMODE          = 4,
       // Music > Alarms > Frequency
       SCACTN_CUSTOMCTL_ALARMFREQUENCYSELECT = 5, 
       // Music > Music Sharing > Add Share button
       SCACTN_CUSTOMCTL_ADDSHARE            = 6        
    }


   /// <summary>
   /// This enum type specifies the return value for methods.
   /// </summary>
   public enum SCRet
   {
      /// <summary>
      /// This return value indicates success.
      /// </summary>
      SC_RET_OK			= 0,
      /// <summary>
      /// This return value indicates error.
      /// </summary>
      SC_RET_ERROR		= 1,
      /// <summary>
      /// This return value indicates that the method has not been implemented yet.
      /// </summary>
      SC_RET_NOT_IMPLEMENTED	= 2
   }



   /// <summary>
   /// This enum type specifies whether the action completed (OK or Error).
   /// </summary>
   public enum SCActionCompletionStatus
   {
      /// <summary>
      /// The action has been completed (OK or Error)
      /// </summary>
      DONE_WITH_ACTION = 0,
      /// <summary>
      /// A response will be sent to NotifiyMethodComplete.  For
      /// example, if you're waiting for a success or error message
      /// regarding Zone Player password.
      /// </summary>
      WAIT_FOR_CALLBACK = 1
   }


   /// <summary>
   /// This enum specifies the days of the week.
   /// </summary>
   public enum SCDayOfWeek
   {
      /// <summary>
      /// Sunday is 0 and the rest follow in order, so a value can be used as a day offset from 0 to
      /// 6.
      /// </summary>
      SCDAY_SUNDAY = 0,
      SCDAY_MONDAY,
      SCDAY_TUESDAY,
      SCDAY_WEDNESDAY,
      SCDAY_THURSDAY,
      SCDAY_FRIDAY,
      SCDAY_SATURDAY
   }

   /// <summary>
   /// This enum specifies the type of credentials being returned when a client queries for credentials.
   /// </summary>
   public enum SCCredentialsType
   {
      SC_CREDENTIALSTYPE_ANONYMOUS              = 0,
      SC_CREDENTIALSTYPE_USERNAMEANDPASSWORD    = 1,
      SC_CREDENTIALSTYPE_LINKCODEANDTOKEN       = 2
   }


   /// <summary>
   /// This enum specifies the size of info views.
   /// </summary>
   public enum SCIInfoViewSize
   {
      /// <summary>
      /// NONE is 0, so a zero-initialised value means no info view.
      /// </summary>
      SCIINFOVIEW_SIZE_NONE   = 0,
      SCIINFOVIEW_SIZE_FULL,
      SCIINFOVIEW_SIZE_MINI
   }


   /// <summary>
   /// This enum specifies the current state of the ISCZoneGroup.
   /// </summary>
   public enum SCIGroupVolumeMode 
   {
      /// <summary>
      /// These values are exchanged with native code; new modes must take new numbers.
      /// </summary>
      SCI_GROUPVOLUMEMODE_DEFAULT			    = 0,   // volume adj based on zone vol grp && individual zone vols
      SCI_GROUPVOLUMEMODE_FIXED				    = 1,   // volume adj based only on zone volume grison
      SCI_GROUPVOLUMEMODE_INDIVIDUAL_ONLY	    = 2    // volume adj based only on individual zone volumes
    }


   /// <summary>
   /// This enum specifies the current state of the ISCDevice.
   /// </summary>
   public enum SCIDeviceOutputMode 
   {
      /// <summary>
      /// 0 is the invalid value, so a default-initialised field reads as UNKNOWN rather than as a
      /// real mode.
      /// </summary>
      SCI_DEVICEVOLUME_OUTPUT_UNKNOWN			= 0,    // invalid value
      SCI_DEVICEVOLUME_OUTPUT_DEFAULT			= 1,    // normal controlled volume
      SCI_DEVICEVOLUME_OUTPUT_HEADPHONES		= 2,    // headphones attached - volume for headphones
      SCI_DEVICEVOLUME_OUTPUT_FIXED			= 3,    // there's no volume adjustment for this device
    }

    /// <summary>
    /// This enum specifies the date format.
    /// </summary>
    public enum SCDateFormat
    {
        /// <summary>
        /// UNKNOWN is -1 so that 0 remains a real format; checks for an unset value must test -1,
        /// not 0.
        /// </summary>
        SCDATEFORMAT_UNKNOWN    = -1,
        SCDATEFORMAT_MDY        = 0,
        SCDATEFORMAT_DMY        = 1,
        SCDATEFORMAT_YMD        = 2
    }


    /// <summary>
    /// This enum specifies the time formats.
    /// </summary>
    public enum SCTimeFormat
    {
        /// <summary>
        /// As with the date format, -1 is unset and 0 is the 12-hour format.
        /// </summary>
        SCTIMEFORMAT_UNKNOWN    = -1,
        SCTIMEFORMAT_12HOUR     = 0,
        SCTIMEFORMAT_24HOUR     = 1
    }

    /// <summary>
    /// This enum specifies the time status.
    /// </summary>
    public enum SCTimeStatus
    {
        /// <summary>
        /// UNKNOWN is 0 here, unlike the date and time formats, where unset is -1.
        /// </summary>
        SCTIMESTATUS_UNKNOWN                    = 0,
        SCTIMESTATUS_UNAVAILABLE                = 1,
        SCTIMESTATUS_INTERNET                   = 2,
        SCTIMESTATUS_TIMESERVERUNAVAILABLE      = 3,
        SCTIMESTATUS_MANUAL                     = 4,
        SCTIMESTATUS_NOTSET                     = 5
    }


    /// <summary>
    /// This enum specifies the set of data being stored in the Now Playing metadata list.
    /// </summary>
    public enum SCNPMetadataType
    {
        /// <summary>
        /// Values run from 0 to 43 with no gaps, and MAX equals the number of entries, so the enum
        /// can index a fixed-size list.
        /// </summary>
        SC_NP_META_SIMPLE_STRING_1          = 0, 
        SC_NP_META_SIMPLE_STRING_2          = 1,
        SC_NP_META_SIMPLE_STRING_3          = 2,
        SC_NP_META_SIMPLE_STRING_4          = 3,
        SC_NP_META_SIMPLE_STRING_5          = 4,
        SC_NP_META_SIMPLE_STRING_6          = 5,
        SC_NP_META_SIMPLE_STRING_7          = 6,
        SC_NP_META_SIMPLE_STRING_8          = 7,
        SC_NP_META_SIMPLE_STRING_9          = 8,
        SC_NP_META_TOOLTIP_1                = 9,
        SC_NP_META_TOOLTIP_2                = 10,
        SC_NP_META_TOOLTIP_3                = 11,
        SC_NP_META_TOOLTIP_4                = 12,
        SC_NP_META_TRACK_NAME               = 13,
        SC_NP_META_ARTIST_NAME              = 14,
        SC_NP_META_ALBUM_NAME               = 15,
        SC_NP_META_ALBUM_ART_URI            = 16,
        SC_NP_META_GENRE                    = 17,
        SC_NP_META_CREATOR                  = 18,
        SC_NP_META_NARRATOR                 = 19,
        SC_NP_META_LINEIN_SOURCE            = 20,
        SC_NP_META_LINEIN_ZONEPLAYER_CONNECTION     = 21,
        SC_NP_META_LINEIN_ICON              = 22,
        SC_NP_META_RADIO_STATION_NAME       = 23,
        SC_NP_META_RADIO_SHOW_NAME          = 24,
        SC_NP_META_RADIO_STREAM_INFO        = 25,
        SC_NP_META_TRACK_TIME_ELAPSED       = 26,
        SC_NP_META_TRACK_DURATION           = 27,
        SC_NP_META_NUMBER_OF_TRACKS         = 28,
        SC_NP_META_CURRENT_TRACK            = 29,
        SC_NP_META_WELRATRA_PROGRADIO_NAME     = 30,
        SC_NP_META_NUM_SECTIONS             = 31,
        SC_NP_META_CURRENT_SECTION          = 32,
        SC_NP_META_CHANNEL_TITLE            = 33,
        SC_NP_META_CHANNEL_INFO1            = 34,
        SC_NP_META_CHANNEL_INFO2            = 35,
        SC_NP_META_SUBSCRIPTION_LEVEL       = 36,
        SC_NP_META_IPOD_NAME                = 37,
        SC_NP_META_DOCK_NAME                = 38,
        SC_NP_META_ALARM_RUNNING            = 39,
        SC_NP_META_SNOOZE_RUNNING           = 40,
        SC_NP_META_SLEEP_TIMER_GENERATION   = 41,

        /// <summary>
        /// The partner entries use the SC_NP_ prefix without META but sit in the same index range;
        /// MAX must stay last and equal to the count.
        /// </summary>
        SC_NP_CUSTOM_PARTNER_LOGO           = 42,
        SC_NP_CUSTOM_PARTNER_NAME           = 43,
        SC_NP_META_MAX                      = 44
    }


    /// <summary>
    /// This enum specifies the different album art icon IDs.
    /// </summary>
    public enum SCNPAlbumArtIconID
    {
        /// <summary>
        /// MAX equals the number of real icons and is not an icon itself.
        /// </summary>
        SC_NP_AAICON_GENERIC                    = 0,
        SC_NP_AAICON_NO_SOURCE                  = 1,
        SC_NP_AAICON_RADIO                      = 2,
        SC_NP_AAICON_WELRATRA_DOCK                 = 3,
        SC_NP_AAICON_LINEIN_AUDIO_COMPONENT     = 4,
        SC_NP_AAICON_LINEIN_COMPUTER            = 5,
        SC_NP_AAICON_LINEIN_HOME_THEATER        = 6,
        SC_NP_AAICON_LINEIN_MP3_PLAYER          = 7,
        SC_NP_AAICON_LINEIN_AIRPLAY             = 8,
        SC_NP_AAICON_WELRATRA_ALARM                = 9,
        SC_NP_AAICON_MAX                        = 10
    }


    /// <summary>
    /// This enum type specifies the transport error type.
    /// </summary>
    public enum SCNPTransportErrorID
    {
        /// <summary>
        /// MAX counts the error kinds and must stay last when adding one.
        /// </summary>
        SC_NP_ERR_SKIP_BACK         = 0,
        SC_NP_ERR_SKIP_FORWARD      = 1,
        SC_NP_ERR_SEEK_BACK         = 2,
        SC_NP_ERR_SEEK_FORWARD      = 3,
        SC_NP_ERR_PREV_DOWN         = 4,
        SC_NP_ERR_NEXT_DOWN         = 5,
        SC_NP_ERR_SKIP_LIMIT        = 6,
        SC_NP_ERR_MAX               = 7
    }


    /// <summary>
    /// This enum type specifies the playback state.
    /// </summary>
    public enum SCNPPlaybackState
    {
        /// <summary>
        /// -1 marks an unknown state, so PLAYING is 0, the default value of the enum.
        /// </summary>
        SC_NP_PLAYBACK_UNKNOWN      = -1,
        SC_NP_PLAYBACK_PLAYING      = 0,
        SC_NP_PLAYBACK_PAUSED       = 1,
        SC_NP_PLAYBACK_STOPPED      = 2
    }


    /// <summary>
    /// This enum type specifies the source base.
    /// </summary>
    public enum SCNPSourceBase
    {
        /// <summary>
        /// NONE is 0, the default when nothing is set.
        /// </summary>
        SC_NP_BASE_NONE         = 0,
        SC_NP_BASE_LINEIN       = 1,
        SC_NP_BASE_QUEUE        = 2,
        SC_NP_BASE_STREAMING    = 3
    }


    /// <summary>
    /// This enum type specifies the source type.
    /// </summary>
    public enum SCNPSourceType
    {
        /// <summary>
        /// Values are listed out of order: LINE_IN is 4, and 5 is unused. New members must avoid 5
        /// and every number already taken.
        /// </summary>
        SC_NP_TYPE_NONE                 = 0,
        SC_NP_TYPE_NO_SOURCE            = 1,
        SC_NP_TYPE_QUEUE                = 2,
        SC_NP_TYPE_INTERNET_RADIO       = 3,
        SC_NP_TYPE_RHAPSODY_RADIO       = 6,
        SC_NP_TYPE_WELRATRA_ALARM          = 7,
        SC_NP_TYPE_PANDORA_RADIO        = 8,
        SC_NP_TYPE_SIRIUS_RADIO         = 9,
        SC_NP_TYPE_LASTFM_RADIO         = 10,
        /// <summary>
        /// This member is placed after 10 but has the value 4; matching relies on the value, not on
        /// the order in the listing.
        /// </summary>
        SC_NP_TYPE_WELRATRA_LINE_IN        = 4, 
        SC_NP_TYPE_WELRATRA_PROGRADIO      = 11,
        SC_NP_TYPE_WELRATRA_DOCK_ZP        = 12,
        SC_NP_TYPE_WELRATRA_DOCK           = 13,
        SC_NP_TYPE_HT_AUDIO_SOURCE      = 14,
        SC_NP_TYPE_UNKNOWN              = 15,
        SC_NP_TYPE_QUEUE_AUDIBLE        = 16,
        SC_NP_TYPE_QUEUE_SHOW           = 17,
        SC_NP_TYPE_OTHER                = 18
    }


    /// <summary>
    /// This enum type specifies the tool-tips embedded inside the metadata.
    /// The values are used as indices into tool-tips list
    /// </summary>
    public enum SCNPSourcePropertyLabelID 
    {
        /// <summary>
        /// Values run from 0 to 26 with no gaps, so a label ID can directly index the tool-tip
        /// list; MAX is the list length.
        /// </summary>
        SC_NP_LABELID_EMPTY                 = 0,
        SC_NP_LABELID_TRACK_COUNT           = 1,
        SC_NP_LABELID_SECTION_COUNT         = 2,
        SC_NP_LABELID_TRACK                 = 3,
        SC_NP_LABELID_ALBUM                 = 4,
        SC_NP_LABELID_ARTIST                = 5,
        SC_NP_LABELID_SECTION               = 6,
        SC_NP_LABELID_AUTHOR                = 7,
        SC_NP_LABELID_NARRATOR              = 8,
        SC_NP_LABELID_HOST                  = 9,
        SC_NP_LABELID_SHOW                  = 10,
        SC_NP_LABELID_CONTENT_FROM          = 11,
        SC_NP_LABELID_CHANNEL               = 12,
        SC_NP_LABELID_INFORMATION           = 13,
        SC_NP_LABELID_SOURCE                = 14,
        SC_NP_LABELID_ZONEPLAYER_CONNECTION = 15,
        SC_NP_LABELID_ON_NOW                = 16,
        SC_NP_LABELID_STATION               = 17,
        SC_NP_LABELID_ALARM                 = 18,
        SC_NP_LABELID_NEXT                  = 19,
        SC_NP_LABELID_RHAPSODY_CHANNEL      = 20,
        SC_NP_LABELID_PANDORA_RADIO         = 21,
        SC_NP_LABELID_SIRIUS_INTERNET_RADIO = 22,
        SC_NP_LABELID_LASTFM                = 23,
        SC_NP_LABELID_DOCKED_IPOD           = 24,
        SC_NP_LABELID_WELRATRA_PROGRADIO_NAME  = 25,
        SC_NP_LABELID_NEXT_TRACK            = 26,    
        SC_NP_LABELID_MAX                   = 27
    } 


   /// <summary>
   /// This enum specifies the set of data being stored in
   /// the service account.
   /// 
   /// The caller can use the values of this enum as indices into
   /// metdata list.
   /// </summary>
   public enum SCServiceAccountFilterID
   {
      /// <summary>
      /// Values are implicit from 0, so inserting a member in the middle shifts every later index.
      /// </summary>
      SC_SERVICEACCOUNTFILTER_ID_MUSICACCOUNTS,
      SC_SERVICEACCOUNTFILTER_ID_NONSOCIALACCOUNTS,
      SC_SERVICEACCOUNTFILTER_ID_SOCIALACCOUNTS
   }


   /// <summary>
   /// This enum specifies the set of data being stored in
   /// the service descriptor.
   /// 
   /// The caller can use the values of this enum as indices into
   /// metdata list.
   /// </summary>
    public enum SCServiceDescriptorFilterID
    {
        /// <summary>
        /// Implicit values from 0; append new filters only at the end to keep the existing indices.
        /// </summary>
        SC_SERVICEDESCRIPTORFILTER_ID_AVAILABLESERVICES,
        SC_SERVICEDESCRIPTORFILTER_ID_AVAILABLEMUSICSERVICES,
        SC_SERVICEDESCRIPTORFILTER_ID_AVAILABLENONSOCIALSERVICES,
        SC_SERVICEDESCRIPTORFILTER_ID_AVAILABLESOUNDLABSERVICES,
        SC_SERVICEDESCRIPTORFILTER_ID_AVAILABLESOCIALSERVICES
    }

   /// <summary>
   /// This enum specifies the set of fixed SCURIs.
   /// 
   /// The caller can use the values of this enum as indices into
   /// metdata list.
   /// </summary>
   public enum SCFixedSCUriID
   {
      /// <summary>
      /// Implicit values from 0 are used as list indices; reordering or inserting would make
      /// callers address the wrong fixed URI.
      /// </summary>
      SC_FIXEDSCURI_Root,
      SC_FIXEDSCURI_MusicLibrary,
      SC_FIXEDSCURI_Services,
      SC_FIXEDSCURI_Services_MyMusicServices,
      SC_FIXEDSCURI_Settings,
      SC_FIXEDSCURI_Settings_MusicLibraryManagement,
      SC_FIXEDSCURI_Settings_AddWelratraComponent,
      SC_FIXEDSCURI_Settings_ZonePlayers,
      SC_FIXEDSCURI_Settings_ZoneBridges,
      SC_FIXEDSCURI_Settings_Docks,
      SC_FIXEDSCURI_Settings_Controller,
      SC_FIXEDSCURI_Settings_DateAndTime,
      SC_FIXEDSCURI_Settings_Advanced,
      SC_FIXEDSCURI_Settings_OnlineUpdate,
      SC_FIXEDSCURI_Settings_AboutWelratra,
      SC_FIXEDSCURI_Settings_Alarms,
      SC_FIXEDSCURI_Settings_AlarmMusic,
      SC_FIXEDSCURI_Settings_MusicShares,
      SC_FIXEDSCURI_MusicLibrary_UpdateIndex,
      SC_FIXEDSCURI_MusicLibrary_SchedUpdateIndex,
      SC_FIXEDSCURI_MusicLibrary_SchedUpdateIndexTime,
      SC_FIXEDSCURI_MusicLibrary_CompilationAlbums,
      SC_FIXEDSCURI_MusicLibrary_SortFolderBy,
      SC_FIXEDSCURI_DateAndTime_TimeZone,
      SC_FIXEDSCURI_DateAndTime_InternetTime,
      SC_FIXEDSCURI_DateAndTime_Date,
      SC_FIXEDSCURI_DateAndTime_Time,
      SC_FIXEDSCURI_AdvancedSettings_Registration,
      SC_FIXEDSCURI_AdvancedSettings_SubmitDiags,
      SC_FIXEDSCURI_AdvancedSettings_ResetController,
      SC_FIXEDSCURI_AdvancedSettings_ShowMediaServers,
      SC_FIXEDSCURI_AdvancedSettings_AutoCheck4Updates,
      SC_FIXEDSCURI_AdvancedSettings_WirelessChannel,
      SC_FIXEDSCURI_AdvancedSettings_AudioCompression,
      SC_FIXEDSCURI_AdvancedSettings_UpdateIndex,
      SC_FIXEDSCURI_AdvancedSettings_UsageData
   }




   /// <summary>
   /// This enum specifies the set of fixed SCURIs categories.
   /// </summary>
   public enum SCFixedSCUriCategory
   {
      /// <summary>
      /// Implicit values from 0; order must stay as it is because each name's position is its
      /// value.
      /// </summary>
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
      SC_SCURICATEGORY_Settings_ZP_CreateStereoPair,
      SC_SCURICATEGORY_Settings_ZP_SeparateStereoPair,
      SC_SCURICATEGORY_Settings_ZB_Naming,
      SC_SCURICATEGORY_Settings_ZB_WhiteLED,
      SC_SCURICATEGORY_Settings_Docks_Naming,
      SC_SCURICATEGORY_Settings_Docks_AutoPlayZone,
      SC_SCURICATEGORY_Settings_Docks_IncludeGroupedZones,
      SC_SCURICATEGORY_Settings_Docks_AutoPlayVolume,
      SC_SCURICATEGORY_Settings_Docks_WhiteLED,
      SC_SCURICATEGORY_Settings_WhiteLED,
      SC_SCURICATEGORY_Music_Pandora,
      SC_SCURICATEGORY_Music_Pandora_AddToStation,
      SC_SCURICATEGORY_Music_Services,
      SC_SCURICATEGORY_Settings_ZP_ChangeSpeakers,
      SC_SCURICATEGORY_Settings_ZP_ConfigureSUB,
      SC_SCURICATEGORY_Settings_ZP_RecalibrateSUB,
      SC_SCURICATEGORY_Settings_ZP_SUBEQ
   }


   /// <summary>
   /// This enum specifies the possible network states.
   /// </summary>
   public enum SCNetworkState
   {
      /// <summary>
      /// Implicit values: ERROR is 0 and is therefore the default of an uninitialised field.
      /// </summary>
      SCNetworkState_ERROR,
      SCNetworkState_RUNNING,
      SCNetworkState_SUSPENDED
   }



   /// <summary>
   /// This enum specifies the different property types.
   /// </summary>
    public enum SCPropertyType
    {
        /// <summary>
        /// INVALID is -1 so that the real types start at 0: BOOL 0, INT 1, STR 2.
        /// </summary>
        SC_PROP_TYPE_INVALID = -1,
        SC_PROP_TYPE_BOOL,
        SC_PROP_TYPE_INT,
        SC_PROP_TYPE_STR
    }


    /// <summary>
    /// This enum maps to Alarm's mode / recurrence property.
    /// Check the Alarm Service definition for more info.
    /// </summary>
    public enum SCRecurrenceType
    {
        /// <summary>
        /// ONCE is 0 and DAYS_OF_WEEK is 1.
        /// </summary>
        SCRECURRENCE_ONCE,
        SCRECURRENCE_DAYS_OF_WEEK
    }


   /// <summary>
   /// This enum specifies the wizard type of the SCActionController.
   /// </summary>
   public enum SCRunWizardActionType
   {
      /// <summary>
      /// 0 is reserved for INVALID, so a zero-initialised value never starts a wizard.
      /// </summary>
      SCACTN_RUNWIZ_INVALID = 0,
      SCACTN_RUNWIZ_ONLINEUPDATE                    = 1,
      SCACTN_RUNWIZ_ONLINEUPDATE_FROM_ZONEMENU      = 2,
      SCACTN_RUNWIZ_ONLINEUPDATE_POSTUPDATE_CHECKS  = 3,
      SCACTN_RUNWIZ_SETUP                           = 4,
      SCACTN_RUNWIZ_ADDCOMPONENT                    = 5,
      SCACTN_RUNWIZ_REGISTRATION                    = 6,
      SCACTN_RUNWIZ_SHAREUSAGEDATA                  = 7,
      SCACTN_RUNWIZ_CREATESTEREOPAIR                = 8,
      SCACTN_RUNWIZ_SUBMITDIAGNOSTICS               = 9,
      SCACTN_RUNWIZ_MUSICSERVICE_ADD                = 10,
      SCACTN_RUNWIZ_MUSICSERVICE_SUBSCRIBE          = 11,
      SCACTN_RUNWIZ_MUSICSERVICE_CHANGEPASSWORD     = 12,
      SCACTN_RUNWIZ_MUSICSERVICE_REPLACE            = 13,
      SCACTN_RUNWIZ_SONOSNET_SETUP                  = 14,
      SCACTN_RUNWIZ_CONFIGURE_SUB                   = 15,
      SCACTN_RUNWIZ_RECALIBRATE_SUB                 = 16,
      SCACTN_RUNWIZ_CHANGE_SPEAKERS                 = 17
   }


   /// <summary>
   /// This enum specifies the room ID used with the SCZoneGroup object.
   /// </summary>
   public enum SCRoomID
   {
      /// <summary>
      /// Room IDs start at 1, with -1 as invalid and 0 unused, so 0 is not a valid room.
      /// </summary>
      SC_ROOMID_INVALID                     = -1,
      SC_ROOMID_BATHROOM			          = 1,
	   SC_ROOMID_BEDROOM			          = 2,
	   SC_ROOMID_DEN					          = 3,
	   SC_ROOMID_DINING_ROOM			       = 4,
	   SC_ROOMID_FAMILY_ROOM			       = 5,
	   SC_ROOMID_FOYER					    = 6,
	   SC_ROOMID_GARAGE					    = 7,
	   SC_ROOMID_GARDEN					    = 8,
	   SC_ROOMID_GUEST_ROOM				    = 9,
	   SC_ROOMID_HALLWAY					    = 10,
	   SC_ROOMID_KITCHEN					    = 11,
	   SC_ROOMID_LIBRARY					    = 12,
	   SC_ROOMID_LIVING_ROOM				    = 13,
	   SC_ROOMID_MASTER_BEDROOM			    = 14,
	   SC_ROOMID_MEDIA_ROOM				    = 15,
	   SC_ROOMID_OFFICE					    = 16,
	   SC_ROOMID_PATIO					    = 17,
	   SC_ROOMID_PLAYROOM				    = 18,
	   SC_ROOMID_POOL					       = 19,
	   SC_ROOMID_TVROOM					    = 20,
	   SC_ROOMID_GENERIC					    = 21,
	   SC_ROOMID_ZONE_EXTENDER			       = 22,
      SC_ROOMID_VIPER                       = 23,
      SC_ROOMID_PORTABLE                    = 24,
      SC_ROOMID_DOCK                        = 25
   }


   /// <summary>
   /// This enum specifies the icon ID used with the SCZoneGroup object.
   /// </summary>
   public enum SCIconID
   {
      /// <summary>
      /// Icon IDs are numbered apart from the room IDs; for example, bedroom is room 2 but icon 0,
      /// so one cannot be used as the other.
      /// </summary>
      SC_ICONID_INVALID                  = -1,
      SC_ICONID_BEDROOM                  = 0,
      SC_ICONID_DEN                      = 1,
      SC_ICONID_DINING_ROOM              = 2,
      SC_ICONID_FAMILY_ROOM              = 3,
      SC_ICONID_HALLWAY                  = 4,
      SC_ICONID_KITCHEN                  = 5,
      SC_ICONID_LIBRARY                  = 6,
      SC_ICONID_LIVING_ROOM              = 7,
      SC_ICONID_MEDIA_ROOM               = 8,
      SC_ICONID_OFFICE                   = 9,
      SC_ICONID_PATIO                    = 10,
      SC_ICONID_BATHROOM                 = 11,
      SC_ICONID_GARAGE                   = 12,
      SC_ICONID_POOL                     = 13,
      SC_ICONID_GENERIC                  = 14,
      SC_ICONID_ZONE_EXTENDER            = 15,
      SC_ICONID_PORTABLE                 = 16,
      SC_ICONID_INPUT_AUDIOCOMPONENT     = 17,
      SC_ICONID_INPUT_COMPUTER           = 18,
      SC_ICONID_INPUT_HOMETHEATER        = 19,
      SC_ICONID_INPUT_MP3PLAYER          = 20,
      SC_ICONID_INPUT_AIRPLAY            = 21,
      /// <summary>
      /// MAX is the number of icons and is not a valid icon.
      /// </summary>
      SC_ICONID_MAX                      = 22           
   }

    public enum WizardType
    {
        /// <summary>
        /// Only this one member is defined, with the value 4096.
        /// </summary>
        SC_WIZSTATE_SUBWIZ_INIT_ENUM      = 4096
    }
}
