/*
 * Binds one household model to a tree of view models for a desktop controller UI, and keeps that
 * tree consistent as the household reports changes. Update(model) attaches event sinks for
 * topology, current-group, software-update and date/time-format events, and refreshes any child
 * view models that already exist. The topology handler rebuilds the zone-group collection, reusing
 * view models by group id, and points the now-playing, transport and play-queue proxies at the
 * current group. Child view models for settings, about, browse, search, alarms and the index
 * manager are created on first read and dropped by the Invalidate helpers, so the next read
 * rebuilds them from the bound household. Most commands and wizard factories go through
 * householdEventSink.Sender, so they need Update(model) to have run first; Invalidate() tears the
 * bindings down again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Welratra.Controller.Desktop.Actions;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic;
using Welratra.Controller.Desktop.Update;
using Welratra.Controller.Desktop.Utilities;
using SCDateFormat = Welratra.SCLib.Interop.SCDateFormat;
using SCTimeFormat = Welratra.SCLib.Interop.SCTimeFormat;
using SCIActionContext = Welratra.SCLib.Interop.SCIActionContext;
using SCIAlarm = Welratra.SCLib.Interop.SCIAlarm;
using SCIDateTimeManager = Welratra.SCLib.Interop.SCIDateTimeManager;
using SCIDevice = Welratra.SCLib.Interop.SCIDevice;
using SCIHousehold = Welratra.SCLib.Interop.SCIHousehold;
using SCIMusicServiceWizard = Welratra.SCLib.Interop.SCIMusicServiceWizard;
using SCIOp = Welratra.SCLib.Interop.SCIOp;
using SCIOnlineUpdateWizard = Welratra.SCLib.Interop.SCIOnlineUpdateWizard;
using SCIPropertyBag = Welratra.SCLib.Interop.SCIPropertyBag;
using SCISetupWizard = Welratra.SCLib.Interop.SCISetupWizard;
using SCISystem = Welratra.SCLib.Interop.SCISystem;
using SCIWizard = Welratra.SCLib.Interop.SCIWizard;
using SCIZoneGroup = Welratra.SCLib.Interop.SCIZoneGroup;
using SCIZoneGroupMgr = Welratra.SCLib.Interop.SCIZoneGroupMgr;
using SCRunWizardActionType = Welratra.SCLib.Interop.SCRunWizardActionType;
using sclib = Welratra.SCLib.Interop.sclib;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class HouseholdViewModel : AbstractViewModel<SCIHousehold>
    {
        /// <summary>
        /// Holds the bound household as its Sender. Null means no household is bound, which is the
        /// state most commands and property getters test before touching the model.
        /// </summary>
        private HouseholdEventSink householdEventSink;
        /// <summary>
        /// Separate sink for the household's date/time manager; replaced on every Update(model) and
        /// cleared by Invalidate().
        /// </summary>
        private DateTimeManagerEventSink dateTimeManagerEventSink;
        /// <summary>
        /// A .NET custom date format string chosen in DateFormatChanged_Event from the household's
        /// date-format setting.
        /// </summary>
        private string dateFormat;
        private bool is24HourTime;
        /// <summary>
        /// Proxy view model for the current zone group. It is created lazily and retargeted through
        /// UpdateCurrentProxies rather than replaced when the current group changes.
        /// </summary>
        private NowPlayingViewModel currentZoneGroupViewModel;
        /// <summary>
        /// Tracks the highlighted group separately from the current one: SetHighlightedZoneGroup
        /// can move the highlight without asking the household to change its current group.
        /// </summary>
        private ZoneGroupViewModel highlightedZoneGroupViewModel;
        /// <summary>
        /// This field and the child view models below stay null until their property getter is
        /// first read. The matching Invalidate helper sets them back to null, so the next read
        /// builds a fresh instance.
        /// </summary>
        private SettingsViewModel settingsViewModel;
        private AboutViewModel aboutViewModel;
        private BrowseViewModel browseViewModel;
        private SearchViewModel searchViewModel;
        private PlayQueueViewModel currentPlayQueueViewModel;
        private TransportViewModel currentZoneGroupTransportViewModel;
        private AlarmViewModel alarmViewModel;
        private IndexManagerViewModel indexManager;
        private ZoneGroupingViewModel zoneGroupingViewModel;
        /// <summary>
        /// Cache mapping each zone player id to its view model and the id of the group that holds
        /// it. It is reset to null whenever the topology changes and is rebuilt on demand by
        /// ZonePlayersWithGroupId.
        /// </summary>
        private Dictionary<string, KeyValuePair<ZonePlayerViewModel, string>> zonePlayersWithGroupId;
        /// <summary>
        /// Element used to look up the localized strings for the pause-all confirmation dialog.
        /// PauseAllExecuted reads it without a null check, so it must be set before that command
        /// runs.
        /// </summary>
        private FrameworkElement resourceFinder;
        /// <summary>
        /// A single collection instance for the object's lifetime; ZoneGroupsChanged only replaces
        /// its contents, and it marks IsValid false while it does so.
        /// </summary>
        private ObservableCollectionWithIsValid<ZoneGroupViewModel> zoneGroupViewModels = new ObservableCollectionWithIsValid<ZoneGroupViewModel>();

        #region Model
        public override void Update(SCIHousehold model)
        {
            // Binding to no household is treated as a state error; use Invalidate() to unbind
            // instead.
            if (model == null)
                throw new ViewModelStateException();

            // Nothing in this method sets IsModelValid back to true. That happens only when
            // ZoneGroupsChanged or CurrentZoneGroupChanged runs, so a household state update that
            // arrives before the first topology event takes the error branch of
            // Update(HouseholdState).
            IsModelValid = false;
            
            // An existing sink means a household is being replaced. Its handlers are detached
            // before the new sink is created, so events from the previous household no longer
            // reach this object.
            if (householdEventSink != null)
            {
                // stop any update download in progress when controller is closed
                UpdateDownloadManager updateDownloadManager = UpdateDownloadManager.getInstance();
                if (updateDownloadManager.IsUpdateDownloading())
                {
                    updateDownloadManager.StopUpdateDownload();
                }

                householdEventSink.ZoneGroupsChanged.Event -= ZoneGroupsChanged;
                householdEventSink.CurrentZoneGroupChanged.Event -= CurrentZoneGroupChanged;
                householdEventSink.SoftwareUpdateAvailableChanged.Event -= SoftwareUpdateAvailableChanged;
            }

            // The player-to-group cache describes the previous topology; the next read of
            // ZonePlayersWithGroupId rebuilds it from the collection.
            zonePlayersWithGroupId = null;

            // A fresh sink wraps the new model, and its Sender is the household that every later
            // command uses.
            householdEventSink = new HouseholdEventSink(model);
            householdEventSink.ZoneGroupsChanged.Event += ZoneGroupsChanged;
            householdEventSink.CurrentZoneGroupChanged.Event += CurrentZoneGroupChanged;
            householdEventSink.SoftwareUpdateAvailableChanged.Event += SoftwareUpdateAvailableChanged;

            SCIDateTimeManager dateTimeManager = model.getDateTimeManager();
            // The date/time handlers are moved to the new manager's sink in the same
            // detach-then-attach order. DateFormat and Is24HourTime keep their previous values
            // until the first format event arrives, because nothing here reads the formats
            // directly.
            if (dateTimeManagerEventSink != null)
            {
                dateTimeManagerEventSink.DateFormatChanged.Event -= DateFormatChanged_Event;
                dateTimeManagerEventSink.TimeFormatChanged.Event -= TimeFormatChanged_Event;
            }
            dateTimeManagerEventSink = new DateTimeManagerEventSink(dateTimeManager);
            dateTimeManagerEventSink.DateFormatChanged.Event += DateFormatChanged_Event;
            dateTimeManagerEventSink.TimeFormatChanged.Event += TimeFormatChanged_Event;

            // Each call only forwards to children that already exist. Children created later pick
            // up this model through their getters, because householdEventSink is now set.
            UpdateSettings(model);
            UpdateAbout(model);
            UpdateBrowse(model);
            UpdateSearch(model);

            UpdateAlarms(model);
            UpdateIndexManager(model);
        }

        /// <summary>
        /// Update with some non-SCHousehold state changes
        /// </summary>
        /// <param name="state"></param>
        public void Update(HouseholdState state)
        {

            // Both the validity flag and a bound household with a non-null Sender are required;
            // otherwise the else branch drops the household-dependent children.
            if (IsModelValid && (householdEventSink != null) && (householdEventSink.Sender != null))
            {
                SCIHousehold model = householdEventSink.Sender;

                switch (state)
                {
                // These states leave every child view model as it is.
                case HouseholdState.AllUnconfigured:
                case HouseholdState.EndOfLife:
                case HouseholdState.InsecureAccount:
                    break;


                // Both states drop browse, search, alarms and index manager. Because the sink
                // stays bound, the next read of any of those properties rebuilds it and updates it
                // from the same household.
                case HouseholdState.NoEstablishedHousehold:
                case HouseholdState.ConnectingSearching:
                    InvalidateBrowse();
                    InvalidateSearch();
                    InvalidateAlarms();
                    InvalidateIndexManager();
                    if (state == HouseholdState.NoEstablishedHousehold)
                    {
                        LogManager.Logger.LogInformation(
                            "Household viewmodel: Household state updated. NoEstablishedHousehold");
                    }
                    if (state == HouseholdState.ConnectingSearching)
                    {
                        LogManager.Logger.LogInformation(
                                "Household viewmodel: Household state updated. ConnectingSearching");
                        break;
                    }
                    break;

                // This state refreshes only the children that already exist. The launch-time
                // report runs each time this state arrives, and it is skipped when
                // Application.Current is not the App type.
                case HouseholdState.ConnectedAndReady:
                    UpdateBrowse(model);
                    UpdateSearch(model);
                    UpdateAlarms(model);
                    UpdateIndexManager(model);

                    // Inform splashscreen that application launch is complete
                    App app = Application.Current as App;
                    if (app != null)
                    {
                        app.ReportLaunchTime();
                    }
                    LogManager.Logger.LogInformation(
                            "Household viewmodel: Household state updated. ConnectedAndReady");
                    break;

                // Unlike the disconnected states, the index manager is refreshed here rather than
                // dropped, while browse, search and alarms are dropped.
                case HouseholdState.AllHidden:
                case HouseholdState.AllBridges:
                    InvalidateBrowse();
                    InvalidateSearch();
                    InvalidateAlarms();
                    UpdateIndexManager(model);
                    LogManager.Logger.LogInformation(
                            "Household viewmodel: Household state updated. AllBridges or AllHidden");
                    break;

                // Handled like AllHidden and AllBridges; only the log text differs.
                case HouseholdState.Incompatible:
                    InvalidateBrowse();
                    InvalidateSearch();
                    InvalidateAlarms();
                    UpdateIndexManager(model);
                    LogManager.Logger.LogInformation(
                            "Household viewmodel: Household state updated. Incompatible");
                    break;
                }
            }
            else
            {
                // Settings and about are left alone on this path; only Invalidate() drops them.
                LogManager.Logger.LogError("Household viewmodel: Household state updated. IsModelValid is False!"); 
                InvalidateAlarms();
                InvalidateIndexManager();
                InvalidateSearch();
                InvalidateBrowse();
            }
        }

        #endregion Model

        /// <summary>
        /// Raises PropertyChanged only when the string actually changes, so repeated format events
        /// with the same setting do not refresh bindings.
        /// </summary>
        public string DateFormat
        {
            get { return dateFormat; }
            set
            {
                if (dateFormat != value)
                {
                    dateFormat = value;
                    OnPropertyChanged("DateFormat");
                }
            }
        }

        /// <summary>
        /// Maps the household's date-format enum to a format string: day-first, year-first, or
        /// month-first. Any value the switch does not list falls back to month-first, the same as
        /// MDY.
        /// </summary>
        private void DateFormatChanged_Event(object sender, EventArgs e)
        {
            // When the sink has no Sender, the current format string is kept unchanged.
            SCIDateTimeManager dateTimeManager = dateTimeManagerEventSink.Sender;
            if (dateTimeManager != null)
            {
                switch (dateTimeManager.getDateFormat())
                {
                    case (SCDateFormat.SCDATEFORMAT_MDY):
                        DateFormat = "M/d/yyyy";
                        break;
                    case (SCDateFormat.SCDATEFORMAT_DMY):
                        DateFormat = "d/M/yyyy";
                        break;
                    case (SCDateFormat.SCDATEFORMAT_YMD):
                        DateFormat = "yyyy/M/d";
                        break;
                    default:
                        DateFormat = "M/d/yyyy";
                        break;
                }
            }
        }

        /// <summary>
        /// Same change-only notification pattern as DateFormat.
        /// </summary>
        public bool Is24HourTime
        {
            get { return is24HourTime; }
            set
            {
                if (is24HourTime != value)
                {
                    is24HourTime = value;
                    OnPropertyChanged("Is24HourTime");
                }
            }
        }

        /// <summary>
        /// Any time format other than the 24-hour value is treated as 12-hour.
        /// </summary>
        private void TimeFormatChanged_Event(object sender, EventArgs e)
        {
            SCIDateTimeManager dateTimeManager = dateTimeManagerEventSink.Sender;
            if (dateTimeManager != null)
            {
                if (dateTimeManager.getTimeFormat() == SCTimeFormat.SCTIMEFORMAT_24HOUR)
                {
                    Is24HourTime = true;
                }
                else
                {
                    Is24HourTime = false;
                }
            }
        }

        /// <summary>
        /// Unbinds the household completely. Settings and about are dropped here, but no
        /// Update(HouseholdState) path drops them.
        /// </summary>
        public override void Invalidate()
        {
            IsModelValid = false;

            InvalidateSettings();
            InvalidateAbout();
            InvalidateAlarms();
            InvalidateIndexManager();

            // Same teardown as in Update(model): any running update download is stopped and the
            // household handlers are detached, but here the sink is also cleared.
            if (householdEventSink != null)
            {
                // stop any update download in progress when controller is closed
                UpdateDownloadManager updateDownloadManager = UpdateDownloadManager.getInstance();
                if (updateDownloadManager.IsUpdateDownloading())
                {
                    updateDownloadManager.StopUpdateDownload();
                }

                householdEventSink.ZoneGroupsChanged.Event -= ZoneGroupsChanged;
                householdEventSink.CurrentZoneGroupChanged.Event -= CurrentZoneGroupChanged;
                householdEventSink.SoftwareUpdateAvailableChanged.Event -= SoftwareUpdateAvailableChanged;
            }
            householdEventSink = null;

            if (dateTimeManagerEventSink != null)
            {
                dateTimeManagerEventSink.DateFormatChanged.Event -= DateFormatChanged_Event;
                dateTimeManagerEventSink.TimeFormatChanged.Event -= TimeFormatChanged_Event;
                dateTimeManagerEventSink = null;
            }

            // Forces ZonePlayersWithGroupId to rebuild on its next read.
            zonePlayersWithGroupId = null;

            // Detaches the proxies from every group. This goes through the lazy getters, so it
            // also creates any proxy that did not exist yet; that is why
            // currentZoneGroupTransportViewModel is non-null when it is invalidated further down.
            UpdateCurrentProxies(null);

            // Groups are invalidated but stay in the collection. A later ZoneGroupsChanged for a
            // new household reuses any of them whose id matches and calls Update on it again.
            foreach (ZoneGroupViewModel zoneGroupViewModel in ZoneGroupViewModels)
            {
                if (zoneGroupViewModel != null)
                {
                    zoneGroupViewModel.Invalidate();
                }
            }

            InvalidateSearch();
            InvalidateBrowse();

            // The now-playing proxy is discarded outright, so the next read of
            // CurrentZoneGroupViewModel creates a fresh one.
            currentZoneGroupViewModel = null;
            currentZoneGroupTransportViewModel.Invalidate();
            currentZoneGroupTransportViewModel = null;
        }

        #region Settings
        /// <summary>
        /// Forwards only when the settings view model exists; otherwise the SettingsViewModel
        /// getter applies the model on creation.
        /// </summary>
        public void UpdateSettings(SCIHousehold model)
        {
            if (settingsViewModel != null)
            {
                settingsViewModel.Update(model);
            }
        }

        /// <summary>
        /// Invalidate before nulling, so the child releases its own bindings before this object
        /// forgets it; the next getter read rebuilds it.
        /// </summary>
        public void InvalidateSettings()
        {
            if (settingsViewModel != null)
            {
                settingsViewModel.Invalidate();
                settingsViewModel = null;
            }
        }
        #endregion Settings

        #region About
        public void UpdateAbout(SCIHousehold model)
        {
            if (aboutViewModel != null)
            {
                aboutViewModel.Update(model);
            }
        }

        public void InvalidateAbout()
        {
            if (aboutViewModel != null)
            {
                aboutViewModel.Invalidate();
                aboutViewModel = null;
            }
        }
        #endregion About

        #region Browse
        /// <summary>
        /// Same forward-if-created pattern as the other Update helpers.
        /// </summary>
        public void UpdateBrowse(SCIHousehold model)
        {
            if (browseViewModel != null)
            {
                browseViewModel.Update(model);
            }
        }

        public void InvalidateBrowse()
        {
            if (browseViewModel != null)
            {
                browseViewModel.Invalidate();
                browseViewModel = null;
            }
        }
        #endregion Browse

        #region Search
        /// <summary>
        /// Logs on every call, even when no search view model exists to update.
        /// </summary>
        public void UpdateSearch(SCIHousehold model)
        {
            LogManager.Logger.LogInformation("Household viewmodel: Update search called.");
            if (searchViewModel != null)
            {
                searchViewModel.Update(model);
            }
        }

        public void InvalidateSearch()
        {
            LogManager.Logger.LogInformation("Household viewmodel: Search invalidated.");
            if (searchViewModel != null)
            {
                searchViewModel.Invalidate();
                // The search view model holds the browse view model linked in the SearchViewModel
                // getter; that link is cleared before search is dropped.
                searchViewModel.BrowseVM = null;
                searchViewModel = null;
            }
        }
        #endregion Search

        #region Alarms
        public void UpdateAlarms(SCIHousehold model)
        {
            if (alarmViewModel != null)
            {
                // The alarm view model is bound to the household's alarm manager rather than to
                // the household itself.
                alarmViewModel.Update(model.getAlarmManager());
            }
        }

        /// <summary>
        /// Uses the bound household and does nothing when none is bound, which lets the
        /// AlarmViewModel getter call it without its own check.
        /// </summary>
        internal void UpdateAlarms()
        {
            if (householdEventSink != null)
            {
                UpdateAlarms(householdEventSink.Sender);
            }
        }

        public void InvalidateAlarms()
        {
            if (alarmViewModel != null)
            {
                alarmViewModel.Invalidate();
                alarmViewModel = null;
            }
        }
        #endregion Alarms

        #region IndexManager
        public void UpdateIndexManager(SCIHousehold model)
        {
            if (indexManager != null)
            {
                // Like alarms, the index manager view model is bound to a sub-object of the
                // household.
                indexManager.Update(model.getIndexManager());
            }
        }

        public void InvalidateIndexManager()
        {
            if (indexManager != null)
            {
                indexManager.Invalidate();
                indexManager = null;
            }
        }
        #endregion IndexManager

        #region Invariants
        private void ContractInvariants()
        {
        }
        #endregion Invariants

        #region Properties
        /// <summary>
        /// Bound views see a Clear followed by one Add per group whenever the topology changes, and
        /// IsValid is false while that happens.
        /// </summary>
        public ObservableCollectionWithIsValid<ZoneGroupViewModel> ZoneGroupViewModels
        {
            get { return zoneGroupViewModels; }
        }

        /// <summary>
        /// Never returns null, because reading it creates the proxy on demand.
        /// </summary>
        public NowPlayingViewModel CurrentZoneGroupViewModel
        {
            get
            {
                if (currentZoneGroupViewModel == null)
                {
                    currentZoneGroupViewModel = new NowPlayingViewModel();
                }
                return currentZoneGroupViewModel;
            }
        }

        /// <summary>
        /// Null until some group id matches the current or highlighted id.
        /// </summary>
        public ZoneGroupViewModel HighlightedZoneGroupViewModel
        {
            get { return highlightedZoneGroupViewModel; }
        }

        /// <summary>
        /// The lazy getters here share one pattern: create the child, then update it at once if a
        /// household is bound. Without a household the child stays empty until the next
        /// Update(model) forwards to it.
        /// </summary>
        public SettingsViewModel SettingsViewModel
        {
            get
            {
                if (settingsViewModel == null)
                {
                    settingsViewModel = new SettingsViewModel();

                    if (householdEventSink != null)
                    {
                        UpdateSettings(householdEventSink.Sender);
                    }
                }
                return settingsViewModel;
            }
        }

        public AboutViewModel AboutViewModel
        {
            get
            {
                if (aboutViewModel == null)
                {
                    aboutViewModel = new AboutViewModel();

                    if (householdEventSink != null)
                    {
                        UpdateAbout(householdEventSink.Sender);
                    }
                }
                return aboutViewModel;
            }
        }

        public BrowseViewModel BrowseViewModel
        {
            get
            {
                if (browseViewModel == null)
                {
                    browseViewModel = new BrowseViewModel();

                    if (householdEventSink != null)
                    {
                        UpdateBrowse(householdEventSink.Sender);
                    }
                }
                return browseViewModel;
            }
        }
        

        /// <summary>
        /// Builds a separate browse view model for picking alarm music; it is not cached, and this
        /// object does not invalidate it. The constructor gets a true flag and the alarm's URI as
        /// its title. It dereferences householdEventSink, so a household must be bound.
        /// </summary>
        internal BrowseViewModel CreateAlarmBrowseViewModel(SCIAlarm alarm)
        {
            String title = alarm.getSCUriForAlarmMusicBrowse();
            BrowseViewModel browseViewModel = new BrowseViewModel(true, title);
            browseViewModel.Update(householdEventSink.Sender);
            return browseViewModel;
        }

        public SearchViewModel SearchViewModel
        {
            get
            {
                if (searchViewModel == null)
                {
                    searchViewModel = new SearchViewModel();
                    // Reading BrowseViewModel here creates the browse child if needed, so a new
                    // search view model always has a browse partner.
                    searchViewModel.BrowseVM = this.BrowseViewModel;

                    if (householdEventSink != null)
                    {
                        UpdateSearch(householdEventSink.Sender);
                    }
                }
                return searchViewModel;
            }
        }

        /// <summary>
        /// Proxy for the current group's play queue; like the other proxies it is retargeted, not
        /// replaced.
        /// </summary>
        public PlayQueueViewModel CurrentPlayQueueViewModel
        {
            get
            {
                if (currentPlayQueueViewModel == null)
                {
                    currentPlayQueueViewModel = new PlayQueueViewModel();
                }
                return currentPlayQueueViewModel;
            }
        }

        public TransportViewModel CurrentZoneGroupTransportViewModel
        {
            get
            {
                if (currentZoneGroupTransportViewModel == null)
                {
                    currentZoneGroupTransportViewModel = new TransportViewModel();
                }
                return currentZoneGroupTransportViewModel;
            }
        }

        /// <summary>
        /// Calls the parameterless UpdateAlarms, which does its own check for a bound household.
        /// </summary>
        public AlarmViewModel AlarmViewModel
        {
            get
            {
                if (alarmViewModel == null)
                {
                    alarmViewModel = new AlarmViewModel();
                    UpdateAlarms();
                }
                return alarmViewModel;
            }
        }

        public IndexManagerViewModel IndexManager
        {
            get
            {
                if (indexManager == null)
                {
                    indexManager = new IndexManagerViewModel();

                    if (householdEventSink != null)
                    {
                        UpdateIndexManager(householdEventSink.Sender);
                    }
                }
                return indexManager;
            }
        }

        /// <summary>
        /// The back-reference is reassigned on every read, not only when the instance is created.
        /// </summary>
        public ZoneGroupingViewModel ZoneGroupingViewModel
        {
            get
            {
                if (zoneGroupingViewModel == null)
                {
                    zoneGroupingViewModel = new ZoneGroupingViewModel();
                }
                zoneGroupingViewModel.HouseholdViewModel = this;
                return zoneGroupingViewModel;
            }
        }
        #endregion Properties

        #region CurrentProxies
        /// <summary>
        /// Points all three proxies at the same group, or at none when given null, and raises a
        /// change for each property. HighlightedZoneGroupViewModel is also announced here even
        /// though this method does not change its field.
        /// </summary>
        private void UpdateCurrentProxies(ZoneGroupViewModel zoneGroupViewModel)
        {
            CurrentZoneGroupViewModel.RealZoneGroupViewModel = zoneGroupViewModel;
            OnPropertyChanged("CurrentZoneGroupViewModel");
            OnPropertyChanged("HighlightedZoneGroupViewModel");

            CurrentZoneGroupTransportViewModel.RealZoneGroupViewModel = zoneGroupViewModel;
            OnPropertyChanged("CurrentZoneGroupTransportViewModel");

            CurrentPlayQueueViewModel.RealZoneGroupViewModel = zoneGroupViewModel;
            OnPropertyChanged("CurrentPlayQueueViewModel");
        }
        #endregion CurrentProxies

        #region Commands

        /// <summary>
        /// Compares against the now-playing proxy's Id, so no call is sent to the household when it
        /// already matches. The local highlight is updated either way. A household must be bound,
        /// since householdEventSink is dereferenced without a check.
        /// </summary>
        public void SetCurrentZoneGroup(string currentZoneGroupId, string reason)
        {
            // only invoke if these aren't the same, so it doesn't upnp back down from the device
            string currentId = CurrentZoneGroupViewModel.Id;
            if (currentId != currentZoneGroupId)
            {
                householdEventSink.Sender.setCurrentZoneGroup(currentZoneGroupId, reason);
            }
            SetHighlightedZoneGroup(currentZoneGroupId);
        }

        /// <summary>
        /// Makes each group re-raise its current-group state; the groups decide what that means.
        /// </summary>
        public void ReSetCurrentZoneGroup()
        {
            foreach (ZoneGroupViewModel zone in ZoneGroupViewModels)
            {
                if (zone != null)
                    zone.EventIsCurrentZoneGroup();
            }
        }

        /// <summary>
        /// Does nothing when no household is bound.
        /// </summary>
        public void SaveCurrentZoneGroup()
        {
            if (householdEventSink != null && householdEventSink.Sender != null)
            {
                householdEventSink.Sender.saveCurrentZoneGroup();
            }
        }
        #endregion Commands

        #region Event Sinks
        /// <summary>
        /// Reconciles the group collection with the event's list by group id. For example, with
        /// groups A, B and C held and an event listing B and D: B is reused and updated, D is
        /// created, and A and C stay in groupsToKeep and are invalidated at the end.
        /// </summary>
        private void ZoneGroupsChanged(object sender, HouseholdTopologyEventArgs e)
        {
            // An event without a group list is a state error rather than an empty topology; an
            // empty list is accepted and clears every group.
            if (e.ZoneGroups == null)
                throw new ViewModelStateException("No zone groups collection in the zone groups changed event");

            // Both flags stay false for the whole rebuild, so commands guarded by IsModelValid
            // cannot run against a half-filled collection.
            IsModelValid = false;
            ZoneGroupViewModels.IsValid = false;
            zonePlayersWithGroupId = null;

            // Group ids must be unique in the collection, because Dictionary.Add throws
            // ArgumentException on a duplicate key.
            Dictionary<string, ZoneGroupViewModel> groupsToKeep =
                new Dictionary<string, ZoneGroupViewModel>();
            foreach (ZoneGroupViewModel zoneGroupViewModel in ZoneGroupViewModels)
            {
                if (zoneGroupViewModel != null)
                    groupsToKeep.Add(zoneGroupViewModel.Id, zoneGroupViewModel);
            }
            ZoneGroupViewModels.Clear();

            // Proxies are detached before the refill so they never point at a group that is about
            // to be invalidated. SetIsCurrentZoneGroup reattaches them when the group with the
            // current id is added.
            UpdateCurrentProxies(null);
            foreach (SCIZoneGroup sciZone in e.ZoneGroups)
            {
                if (sciZone != null)
                {
                    ZoneGroupViewModel zoneGroupViewModel;
                    string id = sciZone.getID();
                    // Reused entries are removed from the dictionary, so whatever remains after
                    // the loop is exactly the set of groups the event dropped.
                    if (groupsToKeep.TryGetValue(id, out zoneGroupViewModel) && zoneGroupViewModel != null)
                        groupsToKeep.Remove(id);
                    else
                        zoneGroupViewModel = new ZoneGroupViewModel(householdEventSink == null ? null : householdEventSink.Sender);

                    // Reused and new view models both get the new model object, so each reused one
                    // reflects the latest state.
                    zoneGroupViewModel.Update(sciZone);
                    ZoneGroupViewModels.Add(zoneGroupViewModel);

                    // Sets the current and highlighted flags on each group as it is added. If no
                    // id matches, the proxies stay detached.
                    SetIsCurrentZoneGroup(e.CurrentZoneGroupId, zoneGroupViewModel);
                }
            }

            OnPropertyChanged("ZoneGroupViewModels");

            // Any of the groups in this dictionary are losers of the update
            foreach (ZoneGroupViewModel zoneGroupViewModel in groupsToKeep.Values)
            {
                if (zoneGroupViewModel != null)
                    zoneGroupViewModel.Invalidate();
            }

            // Update CurrentZoneGroupViewModel.RoomName after the zonegroups collection has changed
            CurrentZoneGroupViewModel.UpdateRoomName();

            IsModelValid = true;
            ZoneGroupViewModels.IsValid = true;

            // Update the Grouping flow control covering the screen, if any.
            ZoneGroupingViewModel.ZoneGroupChanged(GetGroupingZonePlayerViewModels());

            // CanExecute dependent on knowing which zone groups are playing,
            // which can't be tracked in a dependency property
            CommandManager.InvalidateRequerySuggested();
        }
        
        /// <summary>
        /// Only the flags change here; the collection and its membership stay as they are.
        /// </summary>
        private void CurrentZoneGroupChanged(object sender, HouseholdCurrentZoneGroupEventArgs e)
        {
            IsModelValid = false;

            // Proxies go to null first and are reattached by SetIsCurrentZoneGroup for the group
            // whose id matches the event.
            UpdateCurrentProxies(null);
            foreach (ZoneGroupViewModel zoneGroupViewModel in ZoneGroupViewModels)
            {
                if (zoneGroupViewModel != null)
                {
                    SetIsCurrentZoneGroup(e.CurrentZoneGroupId, zoneGroupViewModel);
                }
            }

            IsModelValid = true;

            // CanExecute dependant on the SCLib's current time, which can't be tracked in a dependency property
            if (currentZoneGroupTransportViewModel != null)
            {
                // Only notifies an existing transport proxy; the field is read directly so this
                // handler never creates one.
                currentZoneGroupTransportViewModel.NotifyCurrentTimeChanged();
            }

            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// A group that becomes current is also highlighted, and it becomes the proxies' target.
        /// Every other group loses both flags.
        /// </summary>
        private void SetIsCurrentZoneGroup(string currentZoneGroupId, ZoneGroupViewModel zoneGroupViewModel)
        {
            if (zoneGroupViewModel.Id == currentZoneGroupId)
            {
                UpdateCurrentProxies(zoneGroupViewModel);
                zoneGroupViewModel.IsCurrentZoneGroup = true;
                zoneGroupViewModel.IsHighlightedZoneGroup = true;
                highlightedZoneGroupViewModel = zoneGroupViewModel;
            }
            else
            {
                zoneGroupViewModel.IsCurrentZoneGroup = false;
                zoneGroupViewModel.IsHighlightedZoneGroup = false;
            }
        }

        /// <summary>
        /// Moves only the highlight; the current-group flags and the proxies are left as they are.
        /// </summary>
        public void SetHighlightedZoneGroup(string currentZoneGroupId)
        {
            foreach (ZoneGroupViewModel zoneGroupViewModel in ZoneGroupViewModels)
            {
                if (zoneGroupViewModel != null)
                {
                    if (zoneGroupViewModel.Id == currentZoneGroupId)
                    {
                        zoneGroupViewModel.IsHighlightedZoneGroup = true;
                        highlightedZoneGroupViewModel = zoneGroupViewModel;
                    }
                    else
                        zoneGroupViewModel.IsHighlightedZoneGroup = false;
                }
            }

            OnPropertyChanged("HighlightedZoneGroupViewModel");
        }

        /// <summary>
        /// Requires a bound household, since Sender is dereferenced directly.
        /// </summary>
        private void SoftwareUpdateAvailableChanged(object sender, EventArgs e)
        {
            UpdateDownloadManager updateDownloadManager = UpdateDownloadManager.getInstance();
            if (householdEventSink.Sender.isControllerUpdateAvailable())
            {
                string updateUrl = householdEventSink.Sender.getControllerUpdateURL();
                // A download for the same URL is started only once: not while it is running and
                // not after it has finished.
                if (!updateDownloadManager.IsUpdateDownloading(updateUrl) && !updateDownloadManager.IsUpdateDownloaded(updateUrl))
                {
                    updateDownloadManager.StartUpdateDownload(updateUrl);
                }
            }
            else if (updateDownloadManager.IsUpdateDownloading())
            {
                updateDownloadManager.StopUpdateDownload();
            }
        }
        #endregion Event Sinks

        #region Grouping

        /// <summary>
        /// Builds the player cache on first read. A player id that appears in two groups makes
        /// Dictionary.Add throw, so player ids must be unique across the whole collection.
        /// </summary>
        private Dictionary<string, KeyValuePair<ZonePlayerViewModel, string>> ZonePlayersWithGroupId
        {
            get
            {
                if (zonePlayersWithGroupId == null)
                {
                    zonePlayersWithGroupId = new Dictionary<string, KeyValuePair<ZonePlayerViewModel,string>>();
                    foreach (ZoneGroupViewModel zoneGroupViewModel in ZoneGroupViewModels)
                    {
                        if (zoneGroupViewModel != null)
                        {
                            if (zoneGroupViewModel.ZonePlayerViewModels != null)
                            {
                                foreach (ZonePlayerViewModel zonePlayerViewModel in zoneGroupViewModel.ZonePlayerViewModels)
                                {
                                    if (zonePlayerViewModel != null)
                                    {
                                        zonePlayersWithGroupId.Add(zonePlayerViewModel.Id,
                                            new KeyValuePair<ZonePlayerViewModel, string>(zonePlayerViewModel, zoneGroupViewModel.Id));
                                    }
                                }
                            }
                        }
                    }
                }
                return zonePlayersWithGroupId;
            }
        }

        /// <summary>
        /// Returns main-room devices in the order the household lists them, each wrapped for the
        /// grouping screen with its zone group. Devices that are not in the player cache are
        /// skipped, and the list is empty when no household is bound.
        /// </summary>
        private ObservableCollection<GroupingZonePlayerViewModel> GetGroupingZonePlayerViewModels()
        {
            ObservableCollection<GroupingZonePlayerViewModel> list = new ObservableCollection<GroupingZonePlayerViewModel>();
            if (householdEventSink != null &&
                householdEventSink.Sender != null)
            {

                // The device list returned by the household is wrapped in a Collection so it can
                // be enumerated here.
                foreach (SCIDevice sciDevice in new Collection<SCIDevice>(
                 householdEventSink.Sender.getDevices(SCIHousehold.DevFilterOpt.DEVICEFILTER_MAINROOM)))
                {
                    KeyValuePair<ZonePlayerViewModel, string> pair;
                    if (sciDevice != null && (ZonePlayersWithGroupId.TryGetValue(sciDevice.getID(), out pair)
                        && pair.Key != null))
                    {
                        list.Add(new GroupingZonePlayerViewModel(pair.Key.ZoneGroup)
                        {
                            RealZonePlayerViewModel = pair.Key
                        });
                    }
                }
            }
            return list;
        }

        #endregion Grouping 

        #region PauseAll

        /// <summary>
        /// A single operation per view model; its IsRunning state is what turns a second Pause All
        /// into a no-op.
        /// </summary>
        private OperationWrapper<SCIOp> pauseAllOperation = new OperationWrapper<SCIOp>();

        /// <summary>
        /// Guarded by IsModelValid, so the command is disabled while a topology rebuild is in
        /// progress.
        /// </summary>
        public bool PauseAllCanExecute()
        {
            return IsModelValid && AreAnyZonesPlaying();
        }

        /// <summary>
        /// Returns true if any of the zone groups are playing, false if they are all Idle.
        /// </summary>
        /// <returns></returns>
        private bool AreAnyZonesPlaying()
        {
            // A group counts only when it is playing and its play/pause control is enabled; the
            // loop stops at the first one found.
            if (ZoneGroupViewModels != null)
            {
                foreach (ZoneGroupViewModel zonegroup in ZoneGroupViewModels)
                {
                    if (zonegroup.IsPlaying() && zonegroup.IsPlayPauseEnabled)
                    {
                        return (true);
                    }
                }
            }
            return (false);
        }


        /// <summary>
        /// No change notification is raised, so bindings are not told when this value changes.
        /// </summary>
        public FrameworkElement ResourceFinder
        {
            get
            {
                return resourceFinder;
            }
            set
            {
                if (resourceFinder != value)
                {
                    resourceFinder = value;
                }
            }
        }

        public void PauseAllExecuted()
        {
            // Only an invalid model is rejected here; whether any group is playing is not checked
            // again.
            if (!IsModelValid)
            {
                throw new InvalidOperationException("PauseAllExecuted when it cannot execute.");
            }
            // While a pause operation is still running, the new request is logged and dropped
            // rather than queued.
            if (pauseAllOperation.IsRunning)
            {
                LogManager.Logger.LogInformation("Dropping extra Pause All on the floor.");
            }
            else
            {
                // TryFindResource returns null for a missing key, and the as-cast gives null for a
                // resource that is not a string, so any of these three strings can be null.
                string title = ResourceFinder.TryFindResource("SC_ARE_YOU_SURE_TITLE") as string;
                string warningOk = ResourceFinder.TryFindResource("SC_ARE_YOU_SURE_PAUSE") as string;
                string warningMessage = ResourceFinder.TryFindResource("SC_ARE_YOU_SURE_INSTRUCTIONS") as string;

                List<String> choices = new List<string>() { warningOk };
                int buttonId = MultiButtonMessageWindow.Show(Application.Current.MainWindow, warningMessage,
                    title, choices, true);
                // Only a non-negative button id starts the pause operation.
                if (buttonId >= 0)
                {
                    // The first delegate creates the pause operation on the bound household. The
                    // completion delegate is empty, so the outcome is not acted on here.
                    pauseAllOperation.Start(
                        delegate()
                        {
                            return householdEventSink.Sender.createPauseOp();
                        },
                        delegate(
                            OperationEndState endState, uint serialNumber, ushort sclibResult)
                        {
                        });
                }
            }
        }

        #endregion PauseAll

        #region Join Zone Group
        /// <summary>
        /// Asks the household to set the members of zoneGroup to the players marked IsInGroup. The
        /// second, empty string array is passed as the other list argument of the action.
        /// </summary>
        public void AddDropDevices(ZoneGroupViewModel zoneGroup,
            IEnumerable<GroupingZonePlayerViewModel> zonePlayersWithGrouping)
        {
            if (householdEventSink == null)
            {
                throw new ViewModelStateException("HouseholdViewModel has no event sink.");
            }

            SCIZoneGroupMgr zoneGroupMgr = (householdEventSink.Sender).QueryInterface<SCIZoneGroupMgr>();
            if (zoneGroupMgr == null)
            {
                throw new ViewModelStateException("Could not get the SCIZoneGroupMgr interface.");
            }

            var devicesToAdd = sclib.createSCStringArray();
            foreach (GroupingZonePlayerViewModel playerWithGrouping in zonePlayersWithGrouping)
            {
                if (playerWithGrouping != null)
                {
                    KeyValuePair<ZonePlayerViewModel, string> pair;
                    // Every non-null entry must be in the player cache, even an unchecked one; an
                    // unknown id aborts the whole request before any action is created.
                    if (!ZonePlayersWithGroupId.TryGetValue(playerWithGrouping.Id, out pair))
                    {
                        throw new ViewModelStateException("Could not find a device in our dictionary.");
                    }
                    if (playerWithGrouping.IsInGroup)
                    {
                        devicesToAdd.append(playerWithGrouping.Id);
                    }
                }
            }
          

            // Members are sent in the order they were enumerated.
            SCIActionContext makeGroupActionContext
                = zoneGroupMgr.createSetGroupMembersAction(zoneGroup.Id, devicesToAdd, sclib.createSCStringArray());

            var ctx = new ActionContextWrapper(makeGroupActionContext);
            // The completion handler is attached before Perform so that a completion is not
            // missed.
            ctx.ActionCompleted += delegate(Object sender, EventArgs e)
            {
                //UL needs to know when the join is complete (notably the cancel case) so we pass a message
                var propBag = makeGroupActionContext.getPropertyBag();
                // The grouping view is invalidated when the property bag is missing, when it has
                // no selected-index property, or when that index is non-zero. Only an explicit
                // index of 0 skips the call.
                if (propBag == null || propBag.doesPropExist(sclib.SCACTN_INTPROP_MENU_SELECTED_INDEX) == false
                    || propBag.getIntProp(sclib.SCACTN_INTPROP_MENU_SELECTED_INDEX) != 0  /*MWID_CNLB = 0 */)
                {
                    ZoneGroupingViewModel.OnZoneGroupInvalidated();
                }
            };

            ctx.Perform();
        }

        #endregion Join Zone Group

        #region Smart groups
        /// <summary>
        /// Validates and builds the member list the same way AddDropDevices does, but only asks
        /// which groups the proposed membership would involve; it does not change anything.
        /// </summary>
        public ObservableCollection<ZoneGroupViewModel> GroupsForProposedSmartGroup(ZoneGroupViewModel zoneGroup, 
            IEnumerable<GroupingZonePlayerViewModel> zonePlayersWithGrouping)
        {
            if (householdEventSink == null)
            {
                throw new ViewModelStateException("HouseholdViewModel has no event sink.");
            }

            SCIZoneGroupMgr zoneGroupMgr = (householdEventSink.Sender).QueryInterface<SCIZoneGroupMgr>();
            if (zoneGroupMgr == null)
            {
                throw new ViewModelStateException("Could not get the SCIZoneGroupMgr interface.");
            }

            // Build an ordered list of player IDs
            var devicesToAdd = sclib.createSCStringArray();
            foreach (GroupingZonePlayerViewModel playerWithGrouping in zonePlayersWithGrouping)
            {
                if (playerWithGrouping != null)
                {
                    KeyValuePair<ZonePlayerViewModel, string> pair;
                    if (!ZonePlayersWithGroupId.TryGetValue(playerWithGrouping.Id, out pair))
                    {
                        throw new ViewModelStateException("Could not find a device in our dictionary.");
                    }
                    if (playerWithGrouping.IsInGroup)
                    {
                        devicesToAdd.append(playerWithGrouping.Id);
                    }
                }
            }

            // Get the array of zone group IDs
            var ret = zoneGroupMgr.groupsForProposedDevices(zoneGroup.Id, devicesToAdd, sclib.createSCStringArray());

            // Convert to an ObservableCollection of ZoneGroupViewModels
            var retViewModel = new ObservableCollection<ZoneGroupViewModel>();
            // An empty answer yields an empty collection.
            if (!ret.isEmpty())
            {
                // The index is uint to match the array's size() and getAt() API.
                for (uint i = 0; i < ret.size(); i++)
                {
                    string groupId = ret.getAt(i);
                    // A returned id with no view model in the collection becomes a null entry, so
                    // the result can hold nulls.
                    retViewModel.Add(getZoneGroupViewModelForGroupId(groupId));
                }
            }

            return (retViewModel);
        }

        /// <summary>
        /// Linear search through the collection; returns null when no group has that id.
        /// </summary>
        private ZoneGroupViewModel getZoneGroupViewModelForGroupId(string groupId)
        {
            foreach (ZoneGroupViewModel zoneGroupViewModel in ZoneGroupViewModels)
            {
                if (zoneGroupViewModel.Id == groupId)
                {
                    return zoneGroupViewModel;
                }
            }
            return null;
        }

        /// <summary>
        /// Return the zone group for the given device id.
        /// </summary>
        /// <param name="deviceId">The device ID (UUID:###).</param>
        public ZoneGroupViewModel getZoneGroupViewModelForDeviceId(string deviceId)
        {
            // Two lookups: the player cache gives the group id, and the collection gives that
            // group's view model. The result is null if either lookup misses.
            KeyValuePair<ZonePlayerViewModel, string> pair;
            if (!ZonePlayersWithGroupId.TryGetValue(deviceId, out pair))
            {
                return null;
            }

            return getZoneGroupViewModelForGroupId(pair.Value);
        }
        #endregion Smart groups

        #region Software Updates
        /// <summary>
        /// The resume wizard is always wrapped in the generic view model, without the specific-type
        /// checks that CreateWizard makes. A household must be bound.
        /// </summary>
        public IWizardViewModel CreateResumeOnlineUpdateWizard()
        {
            return new AnonymousWizardViewModel(householdEventSink.Sender.createResumeUpdateWizard());
        }

        public SCIActionContext CreateOnlineUpdateWizardAction()
        {
            return householdEventSink.Sender.createOnlineUpdateWizardAction();
        }

        /// <summary>
        /// The online update can run while the household reports an update: one for the
        /// controller, or a room that needs one (the household is not fully compatible).
        /// </summary>
        public bool OnlineUpdateCanExecute()
        {
            // Without a bound household, the update cannot run.
            if (householdEventSink == null || householdEventSink.Sender == null)
            {
                return false;
            }
            SCIZoneGroupMgr zoneGroupMgr = householdEventSink.Sender.QueryInterface<SCIZoneGroupMgr>();
            // A household that does not expose the zone-group manager interface counts as
            // compatible here, so only the controller-update flag is left to decide.
            return householdEventSink.Sender.isControllerUpdateAvailable() || (zoneGroupMgr != null && !zoneGroupMgr.isFullyCompatible());
        }

        public IWizardViewModel CreateLegacyJoinExistingWizard()
        {
            // Uses the library held by the listener singleton rather than the bound household, so
            // it works even with no household bound.
            SCISystem sys = Listener.Singleton.Library == null ? null : Listener.Singleton.Library.Library.QueryInterface<SCISystem>();
            if (sys == null)
            {
                throw new InvalidOperationException("Could not get SCISystem object.");
            }
            return new AnonymousWizardViewModel(sys.createLegacyJoinExistingWizard());
        }
        #endregion Software Updates

        /// <summary>
        /// Returns null when no household is bound.
        /// </summary>
        public SCIActionContext GetActionForGroup (string groupId)
        {
            if (householdEventSink == null ||
                householdEventSink.Sender == null)
            {
                return null;
            }

            SCIZoneGroupMgr zoneGroupMgr = (householdEventSink.Sender).QueryInterface<SCIZoneGroupMgr>();

            return zoneGroupMgr.getActionForZoneGroup(groupId);
        }

        /// <summary>
        /// The wizard is wrapped by the view model of the most specific wizard it is (a soundbar
        /// wizard is also a setup wizard), with the generic one as the last resort. Returns null when no wizard is supplied.
        /// </summary>
        public IWizardViewModel CreateWizard(SCIPropertyBag propertyBag, bool isOptionSet, SCIWizard sciWizard)
        {
            // The interface checks run in order, and the first successful QueryInterface wins.
            // propertyBag is not read by this overload.
            if (sciWizard != null)
            {
                var soundbarWizard = sciWizard.QueryInterface<Welratra.SCLib.Interop.SCISoundbarWizard>();
                if (soundbarWizard != null)
                    return new SoundbarWizardViewModel(soundbarWizard);

                var setupWizard = sciWizard.QueryInterface<Welratra.SCLib.Interop.SCISetupWizard>();
                if (setupWizard != null)
                    return new SetupWizardViewModel(setupWizard);

                var musicServiceWizard = sciWizard.QueryInterface<Welratra.SCLib.Interop.SCIMusicServiceWizard>();
                if (musicServiceWizard != null)
                    return new MusicServiceWizardViewModel(musicServiceWizard, isOptionSet);

                var updateWizard = sciWizard.QueryInterface<Welratra.SCLib.Interop.SCIOnlineUpdateWizard>();
                if (updateWizard != null)
                    return new OnlineUpdateWizardViewModel(updateWizard);

                var stereoPairWizard = sciWizard.QueryInterface<Welratra.SCLib.Interop.SCIStereoPairWizard>();
                if (stereoPairWizard != null)
                    return new StereoPairWizardViewModel(stereoPairWizard);

                var submitDiagsWizard = sciWizard.QueryInterface<Welratra.SCLib.Interop.SCISubmitDiagsWizard>();
                if (submitDiagsWizard != null)
                    return new SubmitDiagnosticsWizardViewModel(submitDiagsWizard);

                return new AnonymousWizardViewModel(sciWizard);
            }
            return null;
        }

        public IWizardViewModel CreateWizard(SCRunWizardActionType actionType, SCIPropertyBag propertyBag)
        {
            // With no existing wizard, this shorthand always goes to the switch in the full
            // overload, with isOptionSet false.
            return CreateWizard(actionType, propertyBag, false, null);
        }

        /// <summary>
        /// An existing wizard is wrapped by the view model of the most specific wizard it is, as
        /// CreateWizard(propertyBag, isOptionSet, sciWizard) does.
        /// Without one, a new wizard is made for the action type. Most cases return null when no
        /// household is bound; cases that need a property bag throw when it is missing.
        /// </summary>
        public IWizardViewModel CreateWizard(SCRunWizardActionType actionType, SCIPropertyBag propertyBag, bool isOptionSet, SCIWizard sciWizard)
        {
            // An existing wizard takes precedence over actionType, which is then ignored.
            if (sciWizard != null)
            {
                return CreateWizard(propertyBag, isOptionSet, sciWizard);
            }

            // If there's not already a wizard to pass in, maybe we can make our own
            switch (actionType)
            {
                // Each case in this switch builds one wizard type and returns null when the
                // factory gives none. The cases differ in whether they need a bound household or a
                // property bag.
                case SCRunWizardActionType.SCACTN_RUNWIZ_REGISTRATION:
                    {
					    if ((householdEventSink == null) || (householdEventSink.Sender == null))
						    return null;

                        // Authenticate for Wifi Registrar
                        SCISetupWizard setupWizard = householdEventSink.Sender.createRegistrationWizard();
                        return setupWizard != null ? new SetupWizardViewModel(setupWizard) : null;
				    }

                // The only household-creating case that does not need a bound household; it uses
                // the listener's library and returns null when that library is missing.
                case SCRunWizardActionType.SCACTN_RUNWIZ_JOINANOTHERHOUSEHOLD:
                    {
                        SCISetupWizard setupWizard = Listener.Singleton.Library == null ? null : Listener.Singleton.Library.Library.createJoinAnotherHouseholdWizard();
                        return setupWizard != null ? new SetupWizardViewModel(setupWizard) : null;
                    }

                case SCRunWizardActionType.SCACTN_RUNWIZ_ADDPLAYERORSUB:
                    {
					    if ((householdEventSink == null) || (householdEventSink.Sender == null))
						    return null;

                        SCISetupWizard setupWizard = householdEventSink.Sender.createAddPlayerOrSubWizard();
                        return setupWizard != null ? new SetupWizardViewModel(setupWizard) : null;
				    }

                case SCRunWizardActionType.SCACTN_RUNWIZ_ADDBOOST:
                    {
					    if ((householdEventSink == null) || (householdEventSink.Sender == null))
						    return null;

                        SCISetupWizard setupWizard = householdEventSink.Sender.createAddBoostWizard();
                        return setupWizard != null ? new SetupWizardViewModel(setupWizard) : null;
                }

                // Reads the target device's UDN from the property bag. udn is declared in this
                // unbraced section, so it is in scope for the rest of the switch block.
                case SCRunWizardActionType.SCACTN_RUNWIZ_ADDCOMPONENT:
                    if ((householdEventSink == null) || (householdEventSink.Sender == null))
                        return null;

                    if (propertyBag == null)
                        throw new InvalidOperationException("Could not get SCIPropertyBag");

                    string udn = propertyBag.getStrProp(sclib.SCRUNWIZARDITEMPROP_WIZARD_DEVICE_UDN);
                    SCISetupWizard configureWelratraComponentWizard = householdEventSink.Sender.createConfigureWelratraComponentWizard(udn);
                    return configureWelratraComponentWizard != null ? new SetupWizardViewModel(configureWelratraComponentWizard) : null;

                // Unlike most cases, a missing system object throws here instead of returning
                // null.
                case SCRunWizardActionType.SCACTN_RUNWIZ_SETUP:
                {
                    SCISystem sciSystem = Listener.Singleton.Library == null ? null : Listener.Singleton.Library.Library.QueryInterface<SCISystem>();
                    if (sciSystem == null)
                        throw new InvalidOperationException("Could not get SCISystem object.");

                    SCISetupWizard sciSetupWizard = sciSystem.createSetupWizard();

                    return sciSetupWizard != null ? new SetupWizardViewModel(sciSetupWizard) : null;
                }
                
                // Three sources, in order: a property bag wins; otherwise isOptionSet selects the
                // labs-account variant; otherwise a plain add-account wizard is made. isOptionSet
                // is also passed on to the view model.
                case SCRunWizardActionType.SCACTN_RUNWIZ_MUSICSERVICE_ADD:
                    if ((householdEventSink == null) || (householdEventSink.Sender == null))
                        return null;

                    SCIMusicServiceWizard sciMusicWizard;
                    if (propertyBag != null)
                        sciMusicWizard = householdEventSink.Sender.createMusicServiceWizard(propertyBag);
                    else if (isOptionSet)
                        sciMusicWizard = householdEventSink.Sender.createMusicServiceAddWelratraLabsAccountWizard();
                    else
                        sciMusicWizard = householdEventSink.Sender.createMusicServiceAddAccountWizard();

                    return sciMusicWizard != null ? new MusicServiceWizardViewModel(sciMusicWizard, isOptionSet) : null;

                // The change-password, change-nickname, replace and reauthorize cases all read the
                // same "MSW_ExistingUDN" property and throw when it is absent.
                case SCRunWizardActionType.SCACTN_RUNWIZ_MUSICSERVICE_CHANGEPASSWORD:
                    if ((householdEventSink == null) || (householdEventSink.Sender == null))
                        return null;

                    if (propertyBag == null)
                        throw new InvalidOperationException("Could not get SCIPropertyBag");

                    // udnStr is declared in this unbraced section, so it is in scope for the whole
                    // switch block; the following cases assign it without redeclaring it.
                    var udnStr = propertyBag.getStrProp("MSW_ExistingUDN");
                    if (udnStr == null)
                        throw new InvalidOperationException("Could not get service ID from property bag");

                    var mswUpdatePassword = householdEventSink.Sender.createMusicServiceChangePasswordWizard(udnStr);

                    return mswUpdatePassword != null ? new MusicServiceWizardViewModel(mswUpdatePassword, false) : null;

                case SCRunWizardActionType.SCACTN_RUNWIZ_MUSICSERVICE_CHANGENICKNAME:
                    if ((householdEventSink == null) || (householdEventSink.Sender == null))
                        return null;

                    if (propertyBag == null)
                        throw new InvalidOperationException("Could not get SCIPropertyBag");

                    // Reuses the udnStr variable declared in the change-password section.
                    udnStr = propertyBag.getStrProp("MSW_ExistingUDN");
                    if (udnStr == null)
                        throw new InvalidOperationException("Could not get service ID from property bag");

                    var mswUpdateNickname = householdEventSink.Sender.createMusicServiceChangeNicknameWizard(udnStr);

                    return mswUpdateNickname != null ? new MusicServiceWizardViewModel(mswUpdateNickname, false) : null;

                case SCRunWizardActionType.SCACTN_RUNWIZ_MUSICSERVICE_REPLACE:
                    if ((householdEventSink == null) || (householdEventSink.Sender == null))
                        return null;

                    if (propertyBag == null)
                        throw new InvalidOperationException("Could not get SCIPropertyBag");

                    udnStr = propertyBag.getStrProp("MSW_ExistingUDN");
                    if (udnStr == null)
                        throw new InvalidOperationException("Could not get service ID from property bag");

                    var mswUpdateAccount = householdEventSink.Sender.createMusicServiceReplaceAccountWizard(udnStr);

                    return mswUpdateAccount != null ? new MusicServiceWizardViewModel(mswUpdateAccount, false) : null;

                case SCRunWizardActionType.SCACTN_RUNWIZ_MUSICSERVICE_REAUTHORIZE:
                    if ((householdEventSink == null) || (householdEventSink.Sender == null))
                        return null;

                    if (propertyBag == null)
                        throw new InvalidOperationException("Could not get SCIPropertyBag");

                    udnStr = propertyBag.getStrProp("MSW_ExistingUDN");
                    if (udnStr == null)
                        throw new InvalidOperationException("Could not get service ID from property bag");

                    var mswReauthorizeAccount = householdEventSink.Sender.createMusicServiceReauthorizeAccountWizard(udnStr);

                    return mswReauthorizeAccount != null ? new MusicServiceWizardViewModel(mswReauthorizeAccount, false) : null;

                // Both online-update action types produce the same wizard, created with false.
                case SCRunWizardActionType.SCACTN_RUNWIZ_ONLINEUPDATE:
                case SCRunWizardActionType.SCACTN_RUNWIZ_ONLINEUPDATE_FROM_ZONEMENU:
                    if ((householdEventSink == null) || (householdEventSink.Sender == null))
                        return null;

                    SCIOnlineUpdateWizard onlineUpdateWizard = householdEventSink.Sender.createOnlineUpdateWizard(false);

                    return onlineUpdateWizard != null ? new OnlineUpdateWizardViewModel(onlineUpdateWizard) : null;

                // The property bag is passed through without the null check the other bag-based
                // cases make.
                case SCRunWizardActionType.SCACTN_RUNWIZ_ONLINEUPDATE_POSTUPDATE_CHECKS:
                    if ((householdEventSink == null) || (householdEventSink.Sender == null))
                        return null;

                    SCIOnlineUpdateWizard introOnlyWizard = householdEventSink.Sender.createOnlineUpdateIntroOnlyWizard(propertyBag);

                    return introOnlyWizard != null ? new OnlineUpdateWizardViewModel(introOnlyWizard) : null;


                // The device id comes from the wizard URI in the property bag. udn is the variable
                // declared in the add-component section.
                case SCRunWizardActionType.SCACTN_RUNWIZ_CONFIGURE_SUB:
				{
					if ((householdEventSink == null) || (householdEventSink.Sender == null))
						return null;
						
					if (propertyBag == null)
						throw new InvalidOperationException("Could not get SCIPropertyBag");

					string uri = propertyBag.getStrProp(sclib.SCRUNWIZARDITEMPROP_WIZARD_URI);

					udn = sclib.SCLibGetDeviceIDFromDeviceSettingsSCUri(uri);

					SCISetupWizard sciSetupWizard = householdEventSink.Sender.createConfigureSubWizard(udn);

					return sciSetupWizard != null ? new SetupWizardViewModel(sciSetupWizard) : null;
				}
                // Needs only a bound household; no property bag is read.
                case SCRunWizardActionType.SCACTN_RUNWIZ_CHOOSE_CONFIGURE_DEVICE:
                    {
                        if ((householdEventSink == null) || (householdEventSink.Sender == null))
                            return null;

                        SCISetupWizard sciSetupWizard = householdEventSink.Sender.createChooseConfigureWizard();
                        return sciSetupWizard != null ? new SetupWizardViewModel(sciSetupWizard) : null;
                    }

                // Same URI-to-device-id steps as the configure-sub case, but it creates a
                // recalibration wizard instead.
                case SCRunWizardActionType.SCACTN_RUNWIZ_RECALIBRATE_SUB:
                    {
                        if ((householdEventSink == null) || (householdEventSink.Sender == null))
                            return null;

                        if (propertyBag == null)
                            throw new InvalidOperationException("Could not get SCIPropertyBag");

                        string uri = propertyBag.getStrProp(sclib.SCRUNWIZARDITEMPROP_WIZARD_URI);

                        udn = sclib.SCLibGetDeviceIDFromDeviceSettingsSCUri(uri);

                        SCISetupWizard sciSetupWizard = householdEventSink.Sender.createRecalibrateSubWizard(udn);

                        return sciSetupWizard != null ? new SetupWizardViewModel(sciSetupWizard) : null;
                    }
            }

            // don't know what we're doing...
            LogManager.Logger.LogError(m => m("The wizard has not been implemented. Wizard Action Type: {0}",
                Enum.GetName(typeof(SCRunWizardActionType), actionType)));

            // Action types the switch does not handle reach this point, are logged by enum name,
            // and produce null.
            return null;
        }

        #region AddRadioStation
        /// <summary>
        /// owner is not used by this check; only a bound household decides.
        /// </summary>
        public bool AddRadioStationCanExecute(Window owner)
        {
            return (householdEventSink != null && householdEventSink.Sender != null);
        }
        /// <summary>
        /// Throws rather than doing nothing when no household is bound, matching the check in
        /// AddRadioStationCanExecute.
        /// </summary>
        public void AddRadioStationExecuted(Window owner)
        {
            if (householdEventSink == null || householdEventSink.Sender == null)
            {
                throw new InvalidOperationException("AddRadioStationExecuted called when CanExecute was false");
            }
            SCIActionContext c = householdEventSink.Sender.createAddCustomRadioStationAction();

            // The launching window is recorded in the action's property bag before perform, so it
            // has to happen first.
            AbstractAction.AddLaunchingWindowToPropertyBag(c, owner);

            c.perform();
        }
        #endregion AddRadioStation

    }
}
