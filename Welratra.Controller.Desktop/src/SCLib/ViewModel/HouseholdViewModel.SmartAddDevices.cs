/*
 * Keeps a household view model in step with an SCLib household and its date/time manager.
 * Update(model) swaps the event sinks and refreshes whichever child view models (settings, about,
 * browse, search, alarms, index manager) already exist, and Update(HouseholdState) drops or
 * refreshes those children as the connection state changes. Zone group topology events rebuild
 * ZoneGroupViewModels, reusing existing entries by group id, and point the now-playing, transport
 * and play-queue proxies at the group whose id matches the current one. A map from zone player id
 * to its view model and owning group id is rebuilt on demand after each topology change; the
 * grouping, add/drop and lookup methods read it. Commands such as Pause All, add/drop devices and
 * add radio station call the household sink's Sender, so Update(model) has to have run first.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.Actions;
using Welratra.Controller.Desktop.Update;
using Welratra.Controller.Desktop.Utilities;
using Welratra.Controller.Desktop.Logging;

using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic;

using Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary;

using Welratra.Controller.Desktop.SCLib.ViewModel.Services;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// Mirrors one SCIHousehold. IsModelValid is set to false while sinks or zone groups are being
    /// replaced and set back to true once a topology or current-group event has been fully applied.
    /// </summary>
    public class HouseholdViewModel : AbstractViewModel<SCIHousehold>
    {
        /// <summary>
        /// Its Sender is the SCIHousehold that nearly every command here calls. It is null before
        /// the first Update(model) and after Invalidate, and several methods check for that.
        /// </summary>
        private HouseholdEventSink householdEventSink;
        /// <summary>
        /// Its Sender is read by the date and time format handlers. Invalidate sets it to null.
        /// </summary>
        private DateTimeManagerEventSink dateTimeManagerEventSink;
        /// <summary>
        /// The same collection instance serves for the whole life of the object. ZoneGroupsChanged
        /// clears and refills it in place, and its IsValid flag is false while that happens.
        /// </summary>
        private ObservableCollectionWithIsValid<ZoneGroupViewModel> zoneGroupViewModels = new ObservableCollectionWithIsValid<ZoneGroupViewModel>();
        /// <summary>
        /// This is a .NET date format string chosen in DateFormatChanged_Event. It stays null until
        /// that event fires.
        /// </summary>
        private string dateFormat;
        private bool is24HourTime;
        /// <summary>
        /// This proxy is created on first read of CurrentZoneGroupViewModel. Its
        /// RealZoneGroupViewModel is repointed at the current group, or at null, by
        /// UpdateCurrentProxies.
        /// </summary>
        private NowPlayingViewModel currentZoneGroupViewModel = null;
        /// <summary>
        /// These child view models are created lazily by their properties. The matching Invalidate*
        /// method sets each one back to null so that the next read builds a fresh instance.
        /// </summary>
        private SettingsViewModel settingsViewModel = null;
        private AboutViewModel aboutViewModel = null;
        private BrowseViewModel browseViewModel = null;
        private SearchViewModel searchViewModel = null;
        private PlayQueueViewModel currentPlayQueueViewModel = null;
        private TransportViewModel currentZoneGroupTransportViewModel = null;
        private AlarmViewModel alarmViewModel = null;
        private IndexManagerViewModel indexManager = null;
        private ZoneGroupingViewModel zoneGroupingViewModel = null;
        /// <summary>
        /// Its IsRunning flag lets PauseAllExecuted drop a second request while the first is still
        /// in flight.
        /// </summary>
        private readonly OperationWrapper<SCIOp> pauseAllOperation = new OperationWrapper<SCIOp>();
        /// <summary>
        /// This wrapper is blocking and uses the ApplicationBlocking busy level. AddDropDevices
        /// throws if another add/drop is requested while one is running.
        /// </summary>
        private readonly OperationWrapper<SCIOp> addDropDevicesOperation = new BlockingOperationWrapper<SCIOp>() { BusyLevel = OperationBusyLevel.ApplicationBlocking };
        /// <summary>
        /// This is a cache. Null means "rebuild on next read" through ZonePlayersWithGroupId.
        /// Update(model), Invalidate and ZoneGroupsChanged set it to null, because any of them can
        /// move players between groups.
        /// </summary>
        private Dictionary <string, KeyValuePair<ZonePlayerViewModel, string>> zonePlayersWithGroupId = null;

        /// <summary>
        /// The Pause All confirmation text is looked up through this element's resources, so it
        /// must be set before PauseAllExecuted runs.
        /// </summary>
        private FrameworkElement resourceFinder;

        /// <summary>
        /// A null model throws. Otherwise the old sinks are unhooked before the new ones are
        /// created, so events from a previous household stop reaching this object. The children
        /// that already exist are then refreshed; each Update* helper does nothing for a child that
        /// has not been created yet.
        /// </summary>
        public override void Update(SCIHousehold model)
        {
            if (model == null)
                throw new ViewModelStateException();

            // invalidate
            IsModelValid = false;

            // get rid of existing event sink (for how long?)
            if (householdEventSink != null)
            {
                // If any automated download active when starting new session, stop downloading
                UpdateDownloadManager updateDownloader = UpdateDownloadManager.getInstance();
    			// This runs only when a previous sink exists, that is, when one household session
    			// is being replaced by another; the first Update skips it.
    			if (updateDownloader.IsUpdateDownloading() == true)
    			{
    				updateDownloader.StopUpdateDownload();
    			}

                // Unsubscribing here keeps the old sink from calling ZoneGroupsChanged and the
                // other handlers on this object after the switch.
                householdEventSink.ZoneGroupsChanged.Event -= ZoneGroupsChanged;
                householdEventSink.CurrentZoneGroupChanged.Event -= CurrentZoneGroupChanged;
                householdEventSink.SoftwareUpdateAvailableChanged.Event -= SoftwareUpdateAvailableChanged;
            }

            // Invalidate Zone Player to group mapping
            zonePlayersWithGroupId = null;

            // create new eventSink
            householdEventSink = new HouseholdEventSink(model);
            householdEventSink.ZoneGroupsChanged.Event += ZoneGroupsChanged;
            householdEventSink.CurrentZoneGroupChanged.Event += CurrentZoneGroupChanged;
            householdEventSink.SoftwareUpdateAvailableChanged.Event += SoftwareUpdateAvailableChanged;

            // The date/time manager is fetched once and wrapped in its own sink. The format
            // handlers read it back through that sink's Sender rather than through the event's
            // sender argument.
            SCIDateTimeManager dateTimeMgr = model.getDateTimeManager();

            // get rid of existing event sink (for how long?)
            if (dateTimeManagerEventSink != null)
            {
                dateTimeManagerEventSink.DateFormatChanged.Event -= DateFormatChanged_Event;
                dateTimeManagerEventSink.TimeFormatChanged.Event -= TimeFormatChanged_Event;
            }

            // create new eventSink
            dateTimeManagerEventSink = new DateTimeManagerEventSink(dateTimeMgr);
            dateTimeManagerEventSink.DateFormatChanged.Event += DateFormatChanged_Event;
            dateTimeManagerEventSink.TimeFormatChanged.Event += TimeFormatChanged_Event;

            // Each of these passes the new model to a child only if that child already exists.
            // Children created later pick up the household in their property getter instead.
            UpdateSettings(model);
            UpdateAbout(model);
            UpdateBrowse(model);
            UpdateSearch(model);
            UpdateAlarms(model);	// init Alarms for an SCLib event
            UpdateIndexManager(model);
        }

        /// <summary>
        /// Child updates happen only while the model is valid and a household Sender exists.
        /// Otherwise the four library-dependent children are dropped, and their getters rebuild
        /// them on next access. Settings and About are not touched by state changes.
        /// </summary>
        public void Update(HouseholdState state)
        {
            if (this.IsModelValid && this.householdEventSink != null && this.householdEventSink.Sender != null)
            {
                SCIHousehold sender = this.householdEventSink.Sender;

                switch (state)
                {
                    // Both this state and ConnectingSearching drop browse, search, alarms and the
                    // index manager, so no stale library data stays bound while there is no usable
                    // household.
                    case HouseholdState.NoEstablishedHousehold:
                    {
                        InvalidateBrowse();
                        InvalidateSearch();
                        InvalidateAlarms();
                        InvalidateIndexManager();
                        LogManager.Logger.LogInformation("Household viewmodel: Household state updated. NoEstablishedHousehold");
                        break;
					}

                    case HouseholdState.ConnectingSearching:
                    {
                        InvalidateBrowse();
                        InvalidateSearch();
                        InvalidateAlarms();
                        InvalidateIndexManager();
                        LogManager.Logger.LogInformation("Household viewmodel: Household state updated. ConnectingSearching");
                        break;
					}

                    // Only here are all four children refreshed from the current Sender. Launch
                    // time is reported only when Application.Current is the App type.
                    case HouseholdState.ConnectedAndReady:
                        UpdateBrowse(sender);
                        UpdateSearch(sender);
                        UpdateAlarms(sender);
                        UpdateIndexManager(sender);
                        App app = Application.Current as App;
                        if (app != null)
                            app.ReportLaunchTime();
                        LogManager.Logger.LogInformation("Household viewmodel: Household state updated. ConnectedAndReady");
                        break;

                    // In these states and in Incompatible, browse, search and alarms are dropped
                    // but the index manager is still updated rather than invalidated.
                    case HouseholdState.AllBridges:
                    case HouseholdState.AllHidden:
					    InvalidateBrowse();
						InvalidateSearch();
						InvalidateAlarms();					
						UpdateIndexManager(sender);
						LogManager.Logger.LogInformation("Household viewmodel: Household state updated. AllBridges or AllHidden");
                        break;

                    case HouseholdState.Incompatible:
						InvalidateBrowse();
						InvalidateSearch();
						InvalidateAlarms(); 				
						UpdateIndexManager(sender);			
						LogManager.Logger.LogInformation("Household viewmodel: Household state updated. Incompatible");
						break;
				}
            }
            else
            {
                //if the state does not is modelvalid, just invalidate all 
                LogManager.Logger.LogError("Household viewmodel: Household state updated. IsModelValid is False!");
                InvalidateAlarms();
                InvalidateIndexManager();
                InvalidateSearch();
                InvalidateBrowse();
            }

        }

        /// <summary>
        /// PropertyChanged is raised only when the value really changes, so repeated events
        /// carrying the same format do not cause bindings to refresh.
        /// </summary>
        public string DateFormat
        {
            get { return dateFormat; }
            set 
            { 
                if (dateFormat != value)
                {
                    dateFormat = value;
                    base.OnPropertyChanged("DateFormat");
                }
            }
        }

        /// <summary>
        /// SCDateFormat is mapped to a .NET pattern. DMY becomes "d/M/yyyy", YMD becomes
        /// "yyyy/M/d", and any other value falls back to "M/d/yyyy". For example, day 5 of month 3
        /// shows as 5/3/… under DMY and as 3/5/… under the fallback. If the sink has no Sender,
        /// nothing changes.
        /// </summary>
        private void DateFormatChanged_Event(object sender, EventArgs e)
        {
            SCIDateTimeManager dateTimeMgr = dateTimeManagerEventSink.Sender;
            if (dateTimeMgr != null)
            {
                switch (dateTimeMgr.getDateFormat())
                {
                    // We choose a number appropriate for short date format (as defined by Windows Globalization)
                    // e.g. en-US: M/d/yyyy, en-UK: d/M/yyyy, ja-JP: yyyy/M/d
                    case SCDateFormat.DATEFORMAT_DMY:
                        DateFormat = "d/M/yyyy";
                        break;

                    case SCDateFormat.DATEFORMAT_YMD:
                        DateFormat = "yyyy/M/d";
                        break;

                    default:
                        DateFormat = "M/d/yyyy";
                        break;
                }
            }
        }

        /// <summary>
        /// Only TIMEFORMAT_24_HOUR gives true; every other time format value is treated as 12-hour.
        /// </summary>
        private void TimeFormatChanged_Event(object sender, EventArgs e)
        {
            SCIDateTimeManager dateTimeMgr = dateTimeManagerEventSink.Sender;
            if (dateTimeMgr != null)
            {
                if (dateTimeMgr.getTimeFormat() == SCTimeFormat.TIMEFORMAT_24_HOUR)
                {
                    this.Is24HourTime = true;
                }
                else
                {
                    this.Is24HourTime = false;
                }
            }
        }

        public bool Is24HourTime
        {
            get { return is24HourTime; }
            set
            {
                if (is24HourTime != value)
                {
                    is24HourTime = value;
                    base.OnPropertyChanged("Is24HourTime");
                }
            }
        }

        /// <summary>
        /// The teardown order matters. Children go first, then any download is stopped and both
        /// sinks are unhooked, then the player map is cleared. After that the proxies are pointed
        /// at null, each zone group is invalidated, search goes before browse, and finally the
        /// now-playing and transport proxies are dropped.
        /// </summary>
        public override void Invalidate()
        {
            // invalidate
            IsModelValid = false;

            // invalidate others
            InvalidateSettings();
            InvalidateAbout();
            InvalidateAlarms();
            InvalidateIndexManager();

            // get rid of event sink (for how long?)
            if (householdEventSink != null)
            {
				// If any automated download active when shutting down, stop downloading
                UpdateDownloadManager updateDownloader = UpdateDownloadManager.getInstance();
    			if (updateDownloader.IsUpdateDownloading() == true)
    			{
    				updateDownloader.StopUpdateDownload();
    			}

                householdEventSink.ZoneGroupsChanged.Event -= ZoneGroupsChanged;
                householdEventSink.CurrentZoneGroupChanged.Event -= CurrentZoneGroupChanged;
                householdEventSink.SoftwareUpdateAvailableChanged.Event -= SoftwareUpdateAvailableChanged;
            }
            // The field is set to null even when it was already null. Later commands test it to
            // detect that there is no household.
            householdEventSink = null;

            // get rid of event sink
            if (dateTimeManagerEventSink != null)
            {
                dateTimeManagerEventSink.DateFormatChanged.Event -= DateFormatChanged_Event;
                dateTimeManagerEventSink.TimeFormatChanged.Event -= TimeFormatChanged_Event;
                dateTimeManagerEventSink = null;
            }

            // Invalidate Zone Player to group mapping
            zonePlayersWithGroupId = null;

            // invalidate first level proxies
            UpdateCurrentProxies(null);

            // invalidate 'children'
            foreach (ZoneGroupViewModel zg in ZoneGroupViewModels)
            {
                if (zg != null)
                {
                    zg.Invalidate();
                }
            }

            // invalidate others
            InvalidateSearch();
            InvalidateBrowse();

            // invalidate only first level proxies
            currentZoneGroupViewModel = null;

            // invalidate 'singletons'
            currentZoneGroupTransportViewModel.Invalidate();
            currentZoneGroupTransportViewModel = null;
        }

        #region child updates
        /// <summary>
        /// This does nothing until SettingsViewModel has been read. That getter calls this method
        /// itself on creation.
        /// </summary>
        public void UpdateSettings(SCIHousehold model)
        {
            if(settingsViewModel != null)
                settingsViewModel.Update(model);
        }

        /// <summary>
        /// Each Invalidate* helper invalidates the child first and then sets the field to null, so
        /// the next property read builds a new instance instead of reusing a dead one.
        /// </summary>
        public void InvalidateSettings()
        {
            if(settingsViewModel != null)
            {
                settingsViewModel.Invalidate();
                settingsViewModel = null;
            }
        }

        public void UpdateAbout(SCIHousehold model)
        {
            if(aboutViewModel != null)
                aboutViewModel.Update(model);
        }

        public void InvalidateAbout()
        {
            if(aboutViewModel != null)
            {
                aboutViewModel.Invalidate();
                aboutViewModel = null;
            }
        }

        public void UpdateBrowse(SCIHousehold model)
        {
            if(browseViewModel != null)
                browseViewModel.Update(model);
        }

        public void InvalidateBrowse()
        {
            if (browseViewModel != null)
            {
                browseViewModel.Invalidate();
                browseViewModel = null;
            }
        }

        public void UpdateSearch(SCIHousehold model)
        {
            LogManager.Logger.LogInformation("Household viewmodel: Update search called.");
            if (searchViewModel != null)
                searchViewModel.Update(model); //call search only with the  new library updated model
        }

        /// <summary>
        /// Besides invalidating, this clears the search model's BrowseVM link, so the dropped
        /// search instance no longer refers to the browse model.
        /// </summary>
        public void InvalidateSearch()
        {
            LogManager.Logger.LogInformation("Household viewmodel: Search invalidated.");
            if (searchViewModel != null)
            {
                searchViewModel.Invalidate();
                searchViewModel.BrowseVM = null;
                searchViewModel = null;
            }
        }

        // UpdateAlarms invoked by HouseholdState updates
        public void UpdateAlarms(SCIHousehold model)
        {
            // Alarms take the household's alarm manager rather than the household itself.
            if (alarmViewModel != null)
                alarmViewModel.Update(model.getAlarmManager());
        }

        /// <summary>
        /// This overload is for callers without a model in hand. It uses the current sink's Sender
        /// and does nothing when there is no sink.
        /// </summary>
        internal void UpdateAlarms()
        {
            if (householdEventSink != null)
                UpdateAlarms(householdEventSink.Sender);
        }

        public void InvalidateAlarms()
        {
            if (alarmViewModel != null)
            {
                alarmViewModel.Invalidate();
                alarmViewModel = null;
            }
        }

        // Update IndexManager
        public void UpdateIndexManager(SCIHousehold model)
        {
            // The index manager child is fed the household's index manager object.
            if (indexManager != null)
                indexManager.Update(model.getIndexManager());
        }

        public void InvalidateIndexManager()
        {
            if (indexManager != null)
            {
                indexManager.Invalidate();
                indexManager = null;
            }
        }
        #endregion

        #region properties
        public ObservableCollectionWithIsValid<ZoneGroupViewModel> ZoneGroupViewModels
        {
            get { return zoneGroupViewModels; }
        }

        /// <summary>
        /// This is created on first read, including the read made from UpdateCurrentProxies. It
        /// acts as a proxy whose RealZoneGroupViewModel follows whichever group is current.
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
        /// A newly created instance is immediately given the current household when a sink exists;
        /// otherwise it waits for the next Update(model).
        /// </summary>
        public SettingsViewModel SettingsViewModel
        {
            get
            {
                if (settingsViewModel == null)
                {
                    settingsViewModel = new SettingsViewModel();
                    if (householdEventSink != null)
                        UpdateSettings(householdEventSink.Sender);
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
                        UpdateAbout(householdEventSink.Sender);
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
                        UpdateBrowse(householdEventSink.Sender);
                }
                return browseViewModel;
            }
        }

        /// <summary>
        /// The BrowseViewModel built here is separate from the shared one and is not stored. It is
        /// marked as an alarm data provider, starts at the alarm's music-browse URI, and is updated
        /// with the current household, so a sink with a Sender must exist.
        /// </summary>
        internal BrowseViewModel CreateAlarmBrowseViewModel(SCIAlarm alarm)
        {
            string uri = alarm.getSCUriForAlarmMusicBrowse();
            BrowseViewModel bvm = new BrowseViewModel(isAlarmDataProvider: true, entryPointUri: uri);
            bvm.Update(householdEventSink.Sender);
            return bvm;
        }

        /// <summary>
        /// Creating search also creates the shared BrowseViewModel if needed, and links it before
        /// the search model gets its first household update.
        /// </summary>
        public SearchViewModel SearchViewModel
        {
            get
            {
                if (searchViewModel == null)
                {
                    searchViewModel = new SearchViewModel();
                    searchViewModel.BrowseVM = this.BrowseViewModel;
                    if (householdEventSink != null)
                        UpdateSearch(householdEventSink.Sender);
                }
                return searchViewModel;
            }
        }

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

        /// <summary>
        /// This is created lazily and persists until Invalidate drops it. UpdateCurrentProxies sets
        /// which group it reflects.
        /// </summary>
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
        /// The parameterless UpdateAlarms is used here because it already handles a missing sink.
        /// </summary>
        public AlarmViewModel AlarmViewModel
        {
            get
            {
                if (alarmViewModel == null)
                {
                    alarmViewModel = new AlarmViewModel();
                    UpdateAlarms();    	// update alarms at launch / device launch event for an SCLib event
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
                        UpdateIndexManager(householdEventSink.Sender);
                }
                return indexManager;
            }
        }

        /// <summary>
        /// The back-reference to this household is reassigned on every read, not only when the
        /// grouping model is created.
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
        #endregion

        #region helpers
        /// <summary>
        /// All three proxies are repointed at the same group, and each property raises a change
        /// notification so bindings reread it. Passing null detaches all three.
        /// </summary>
        private void UpdateCurrentProxies(ZoneGroupViewModel zoneGroupViewModel)
        {
            CurrentZoneGroupViewModel.RealZoneGroupViewModel = zoneGroupViewModel;
            OnPropertyChanged("CurrentZoneGroupViewModel");

            CurrentZoneGroupTransportViewModel.RealZoneGroupViewModel = zoneGroupViewModel;
            OnPropertyChanged("CurrentZoneGroupTransportViewModel");

            CurrentPlayQueueViewModel.RealZoneGroupViewModel = zoneGroupViewModel;
            OnPropertyChanged("CurrentPlayQueueViewModel");
        }
        #endregion

        #region commands

        /// <summary>
        /// The household is asked to switch only when the id differs from the current proxy's Id.
        /// The proxies themselves are repointed only by CurrentZoneGroupChanged or
        /// ZoneGroupsChanged, not here.
        /// </summary>
        public void SetCurrentZoneGroup(string currentZoneGroupId, string reason)
        {
            if (CurrentZoneGroupViewModel.Id != currentZoneGroupId)
                householdEventSink.Sender.setCurrentZoneGroup(currentZoneGroupId, reason);
        }


        /// <summary>
        /// Each non-null zone group is asked to re-raise its current-group state, so the stored
        /// selection is shown again.
        /// </summary>
        public void ReSetCurrentZoneGroup() 
        {
            // check previous Zone Group selected and select -- from above setCurrentZoneGroup invoked at launch event
            foreach (ZoneGroupViewModel zg in ZoneGroupViewModels)
            {
                if (zg != null)
                {
                    zg.EventIsCurrentZoneGroup();
                }
            }
        }

        /// <summary>
        /// Nothing is saved when there is no household Sender.
        /// </summary>
        public void SaveCurrentZoneGroup()
        {
            // Save the current zone group state before app is going to be closed
            if (householdEventSink != null && householdEventSink.Sender != null)
            {
                householdEventSink.Sender.saveCurrentZoneGroup();
            }
        }
        
        #endregion

        #region event handlers
        /// <summary>
        /// A null ZoneGroups collection throws. Otherwise existing view models are reused by id.
        /// For example, if the old groups are A and B and the event lists B and C, then B is reused
        /// and updated, C is created, and A is left in the old map and invalidated after the new
        /// list is published.
        /// </summary>
        private void ZoneGroupsChanged(object sender, HouseholdTopologyEventArgs e)
        {
            if (e.ZoneGroups == null)
                throw new ViewModelStateException("No zone groups collection in the zone groups changed event");

            // invalidate
            IsModelValid = false;
            // The collection is flagged invalid for the whole rebuild and flagged valid again only
            // after every group has been added.
            ZoneGroupViewModels.IsValid = false;

            // Invalidate Zone Player to group mapping
            zonePlayersWithGroupId = null;

            // gather a list of the existing children
            Dictionary<string, ZoneGroupViewModel> old = new Dictionary<string, ZoneGroupViewModel>();
            foreach (ZoneGroupViewModel zg in ZoneGroupViewModels)
            {
                if (zg != null)
                {
                    // Two existing groups sharing one Id would make Dictionary.Add throw at this
                    // point.
                    old.Add(zg.Id, zg);
                }
            }

            // start over
            ZoneGroupViewModels.Clear();

            // invalidate current proxies
            UpdateCurrentProxies(null);

            // add new zone groups
            foreach (SCIZoneGroup sciZoneGroup in e.ZoneGroups)
            {
                if (sciZoneGroup != null)
                {
                    ZoneGroupViewModel zgvm;
                    string id = sciZoneGroup.getID();

                    // create new view model and copy the old one
                    if (old.TryGetValue(id, out zgvm) == true && zgvm != null)
                    {
                        old.Remove(id);
                    }
                    else
                    {
                        // A new group view model receives the household Sender, or null when no
                        // sink exists.
                        zgvm = new ZoneGroupViewModel(householdEventSink == null ? null : householdEventSink.Sender);
                    }

                    // update
                    zgvm.Update(sciZoneGroup);

                    // add to our collection
                    ZoneGroupViewModels.Add(zgvm);

                    // hook up our current proxies
                    SetIsCurrentZoneGroup(e.CurrentZoneGroupId, zgvm);
                }
            }

            // let the observable collection know about our changes
            base.OnPropertyChanged("ZoneGroupViewModels");

			// invalidate and destroy any ZoneGroupViewModels that are left
			foreach(ZoneGroupViewModel zgvm in old.Values)
            {
                // Leftover groups are invalidated only after the collection change has been
                // announced, so bindings already point at the new list.
                if (zgvm != null)
				    zgvm.Invalidate();
            }

            // update the zone player proxy as well since they may have moved groups
            CurrentZoneGroupViewModel.UpdateRoomName();

            // we are valid
            IsModelValid = true;
            // After the valid flags are set, the grouping view model receives a freshly built
            // player list, which rebuilds the player map cleared above. Command availability is
            // then requeried.
            ZoneGroupViewModels.IsValid = true;

            // Notify the grouping viewmodel also
            this.ZoneGroupingViewModel.ZoneGroupChanged(GetGroupingZonePlayerViewModels());
            
            // respond to state change
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// The zone group collection is left as it is. Only the current flags and the proxies move
        /// to the group matching the new current id.
        /// </summary>
        private void CurrentZoneGroupChanged(object sender, HouseholdCurrentZoneGroupEventArgs e)
        {
            // invalidate
            IsModelValid = false;

            // invalidate current proxies
            UpdateCurrentProxies(null);

            // re-hook up our current proxies
            foreach (ZoneGroupViewModel zgvm in ZoneGroupViewModels)
            {
                if (zgvm != null)
                {
                    SetIsCurrentZoneGroup(e.CurrentZoneGroupId, zgvm);
                }
            }

            // we are valid
            IsModelValid = true;

            // respond to state change
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Whenever a group matches the current id, the proxies are repointed; a group that does
        /// not match only has its flag cleared and leaves the proxies alone.
        /// </summary>
        private void SetIsCurrentZoneGroup(string currentZoneGroupId, ZoneGroupViewModel zoneGroupViewModel)
        {
            if (zoneGroupViewModel.Id == currentZoneGroupId)
            {
                // for 'us'
                UpdateCurrentProxies(zoneGroupViewModel);
                zoneGroupViewModel.IsCurrentZoneGroup = true;
            }
            else
            {
                // for 'children'
                zoneGroupViewModel.IsCurrentZoneGroup = false;
            }
        }
        #endregion


        /// <summary>
        /// If an update is available, a download is started only when that URL is neither
        /// downloading nor already downloaded, so repeated events do not restart it. If no update
        /// is available, any active download is stopped.
        /// </summary>
        private void SoftwareUpdateAvailableChanged(object sender, EventArgs e)
        {
            UpdateDownloadManager updateDownloader = UpdateDownloadManager.getInstance();

            if (householdEventSink.Sender.isControllerUpdateAvailable() == true)
            {
                string controllerUpdateURL = householdEventSink.Sender.getControllerUpdateURL();
                if (updateDownloader.IsUpdateDownloading(controllerUpdateURL) == false &&
                    updateDownloader.IsUpdateDownloaded(controllerUpdateURL) == false)
                {
                    updateDownloader.StartUpdateDownload(controllerUpdateURL);
                }
            }
            else
            {
                // Software update is not present.  Stop automatic downloading if any active
                if (updateDownloader.IsUpdateDownloading())
                {
                    updateDownloader.StopUpdateDownload();
                }
            }
        }

        /// <summary>
        /// Built on first read after being cleared. The key is the zone player id, and the value
        /// pairs that player's view model with the id of the group holding it. If one player id
        /// appeared in two groups, Add would throw.
        /// </summary>
        private Dictionary<string, KeyValuePair<ZonePlayerViewModel, string>> ZonePlayersWithGroupId
        {
            get
            {
                if (zonePlayersWithGroupId == null)
                {
                    zonePlayersWithGroupId = new Dictionary<string, KeyValuePair<ZonePlayerViewModel, string>>();
                    foreach (ZoneGroupViewModel zg in ZoneGroupViewModels)
                    {
                        if ((zg != null) && (zg.ZonePlayerViewModels != null))
                        {
                            foreach(ZonePlayerViewModel zpvm in zg.ZonePlayerViewModels)
                            {
                                if(zpvm != null)
                                {
                                    zonePlayersWithGroupId.Add(zpvm.Id, new KeyValuePair<ZonePlayerViewModel, string>(zpvm, zg.Id));
                                }
                            }
                        }
                    }
                }
                return zonePlayersWithGroupId;
            }
        }

        /// <summary>
        /// Only non-bridge devices are included, in the order the household returns them. Devices
        /// with no entry in the player map, or whose entry has no view model, are skipped. Each
        /// included device is wrapped with its current zone group. Without a household Sender, the
        /// list is empty.
        /// </summary>
        private ObservableCollection<GroupingZonePlayerViewModel> GetGroupingZonePlayerViewModels()
        {
            ObservableCollection<GroupingZonePlayerViewModel> viewModels = new ObservableCollection<GroupingZonePlayerViewModel>();

            if ((householdEventSink != null) && (householdEventSink.Sender != null))
            {
                Collection<SCIDevice> devices = new Collection<SCIDevice>(householdEventSink.Sender.getDevices(SCIHousehold.DevFilterOpt.DEV_IS_NOT_BRIDGE));
                foreach (SCIDevice dev in devices)
                {
                    if (dev != null)
                    {
                        KeyValuePair<ZonePlayerViewModel, string> kvp;
                        if (ZonePlayersWithGroupId.TryGetValue(dev.getID(), out kvp) && kvp.Key != null)
                        {
                            viewModels.Add(new GroupingZonePlayerViewModel(kvp.Key.ZoneGroup) { RealZonePlayerViewModel = kvp.Key });
                        }
                    }
                }
            }

            return viewModels;
        }

        /// <summary>
        /// Pause All is allowed only while the model is valid and at least one group qualifies in
        /// AreAnyZonesPlaying.
        /// </summary>
        public bool PauseAllCanExecute()
        {
            return (this.IsModelValid && AreAnyZonesPlaying());
        }

        /// <summary>
        /// A group counts only if it is playing and its play/pause control is enabled; a playing
        /// group with play/pause disabled is ignored.
        /// </summary>
        private bool AreAnyZonesPlaying()
        {
            if (ZoneGroupViewModels != null)
            {
                foreach (var zoneGroupViewModel in ZoneGroupViewModels)
                {
                    if (zoneGroupViewModel.IsPlaying() && zoneGroupViewModel.IsPlayPauseEnabled)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The setter only stores a changed value and raises no change notification.
        /// </summary>
        public FrameworkElement ResourceFinder
        {
            get { return resourceFinder; }
            set {
                if (resourceFinder != value)
                {
                    resourceFinder = value;
                }
            }
        }

        /// <summary>
        /// Calling this while the model is invalid throws. A request arriving while a pause is
        /// already running is logged and ignored. The localized dialog texts come from
        /// ResourceFinder, and any result of zero or more starts the household pause operation; a
        /// negative result does nothing.
        /// </summary>
        public void PauseAllExecuted()
        {
            if (!IsModelValid)
            {
                throw new InvalidOperationException("PauseAllExecuted when it cannot execute.");
            }

            if (pauseAllOperation.IsRunning)
            {
                LogManager.Logger.LogInformation("Dropping extra Pause All on the floor.");
                return;
            }

            var title = ResourceFinder.TryFindResource("SC_ARE_YOU_SURE_TITLE") as string;
            var message = ResourceFinder.TryFindResource("SC_ARE_YOU_SURE_PAUSE") as string;
            var instructions = ResourceFinder.TryFindResource("SC_ARE_YOU_SURE_INSTRUCTIONS") as string;
            Window owner = Application.Current.MainWindow;
            int result = MultiButtonMessageWindow.Show(owner, instructions, title, new List<string> { message }, true);

            if (result >= 0)
            {
                // The completion callback is empty, so nothing here reacts to the pause result.
                pauseAllOperation.Start(() => householdEventSink.Sender.createPauseOp(), 
                    (state, serialNumber, sclibResult) => { });
            }
        }

        /// <summary>
        /// The requested membership is compared with the player map. For target group G: a player
        /// now in G with IsInGroup false is removed; a player in another group with IsInGroup true
        /// is added; a player in G with IsInGroup true, or outside G with IsInGroup false, goes in
        /// neither list. A player id missing from the map throws.
        /// </summary>
        public void AddDropDevices(ZoneGroupViewModel zoneGroup, IEnumerable<GroupingZonePlayerViewModel> zonePlayersWithGrouping)
        {
            if (householdEventSink == null)
            {
                throw new ViewModelStateException("HouseholdViewModel has no event sink.");
            }

            if (addDropDevicesOperation.IsRunning)
            {
                throw new ViewModelStateException("Already running an operation to add/drop devices from a group.");
            }

            // Both add/drop and the proposed-group query need the zone group manager interface of
            // the household; if it cannot be obtained, the call throws.
            SCIZoneGroupMgr zoneGroupManager = householdEventSink.Sender.QueryInterface<SCIZoneGroupMgr>();
            if (zoneGroupManager == null)
            {
                throw new ViewModelStateException("Could not get the SCIZoneGroupMgr interface.");
            }

            SCIStringArray deviceIdsToAdd = sclib.createSCStringArray();
            SCIStringArray deviceIdsToRemove = sclib.createSCStringArray();
            foreach (var zonePlayer in zonePlayersWithGrouping)
            {
                if(zonePlayer != null)
                {
                    KeyValuePair<ZonePlayerViewModel, string> kvp;
                    if (!ZonePlayersWithGroupId.TryGetValue(zonePlayer.Id, out kvp))
                    {
                        throw new ViewModelStateException("Could not find a device in our dictionary.");
                    }
                    if (kvp.Value == zoneGroup.Id && zonePlayer.IsInGroup == false)
                    {
                        deviceIdsToRemove.append(zonePlayer.Id);
                    }
                    else if (kvp.Value != zoneGroup.Id && zonePlayer.IsInGroup == true)
                    {
                        deviceIdsToAdd.append(zonePlayer.Id);
                    }
                }
            }

            // The operation is created from the two id arrays collected above. Its completion
            // callback is empty; the resulting topology is expected through ZoneGroupsChanged.
            addDropDevicesOperation.Start(
                () =>zoneGroupManager.createSmartAddDevicesOp(zoneGroup.Id, deviceIdsToAdd, deviceIdsToRemove),
                (state, serialNumber, sclibResult) => { }
            );
        }

        /// <summary>
        /// The add/remove lists are built with the same rules as AddDropDevices. The zone group
        /// manager is then asked which group ids the proposed change would produce, and each id is
        /// mapped to its view model. This method does not check whether an add/drop operation is
        /// running.
        /// </summary>
        public ObservableCollection<ZoneGroupViewModel> GroupsForProposedSmartGroup(ZoneGroupViewModel zoneGroup, 
            IEnumerable<GroupingZonePlayerViewModel> zonePlayersWithGrouping)
        {
            if (householdEventSink == null)
            {
                throw new ViewModelStateException("HouseholdViewModel has no event sink.");
            }

            SCIZoneGroupMgr zoneGroupManager = householdEventSink.Sender.QueryInterface<SCIZoneGroupMgr>();
            if (zoneGroupManager == null)
            {
                throw new ViewModelStateException("Could not get the SCIZoneGroupMgr interface.");
            }

            SCIStringArray deviceIdsToAdd = sclib.createSCStringArray();
            SCIStringArray deviceIdsToRemove = sclib.createSCStringArray();
            foreach (var zonePlayer in zonePlayersWithGrouping)
            {
                if(zonePlayer != null)
                {
                    KeyValuePair<ZonePlayerViewModel, string> kvp;
                    if (!ZonePlayersWithGroupId.TryGetValue(zonePlayer.Id, out kvp))
                    {
                        throw new ViewModelStateException("Could not find a device in our dictionary.");
                    }
                    if (kvp.Value == zoneGroup.Id && zonePlayer.IsInGroup == false)
                    {
                        deviceIdsToRemove.append(zonePlayer.Id);
                    }
                    else if (kvp.Value != zoneGroup.Id && zonePlayer.IsInGroup == true)
                    {
                        deviceIdsToAdd.append(zonePlayer.Id);
                    }
                }
            }

            {
                SCIStringArray groupsForProposedSmartGroup = zoneGroupManager.groupIDsForProposedSmartGroup(zoneGroup.Id, deviceIdsToAdd, deviceIdsToRemove);

                ObservableCollection<ZoneGroupViewModel> groupViewModels = new ObservableCollection<ZoneGroupViewModel>();
                if(groupsForProposedSmartGroup.isEmpty() == false)
                {
                    // The index is uint to match the size and getAt signatures of SCIStringArray.
                    for(uint i = 0; i < groupsForProposedSmartGroup.size(); i++)
                    {
                        string str = groupsForProposedSmartGroup.getAt(i);
                        // getZoneGroupViewModelForGroupId returns null for an id that is not in
                        // the collection, so such an entry is added as null.
                        groupViewModels.Add(getZoneGroupViewModelForGroupId(str));
                    }
                }

                return groupViewModels;
            }
        }

        /// <summary>
        /// This is a linear search that returns the first group with that Id, or null if none
        /// matches.
        /// </summary>
        private ZoneGroupViewModel getZoneGroupViewModelForGroupId(string groupId)
        {
            foreach (var zoneGroup in ZoneGroupViewModels)
            {
                if (zoneGroup.Id == groupId)
                {
                    return zoneGroup;
                }
            }
            return null;
        }

        /// <summary>
        /// The device is looked up in the player map to get its group id, which is then resolved to
        /// a view model. An unknown device gives null.
        /// </summary>
        public ZoneGroupViewModel getZoneGroupViewModelForDeviceId(string deviceId)
        {
            KeyValuePair<ZonePlayerViewModel, string> kvp;
            if (!ZonePlayersWithGroupId.TryGetValue(deviceId, out kvp))
            {
                return null;
            }
            return getZoneGroupViewModelForGroupId(kvp.Value);
        }

        /// <summary>
        /// The household is asked for an online update wizard with the false argument, and the
        /// wizard is set to intro-resume mode. The method returns null when the household gives no
        /// wizard.
        /// </summary>
        public IWizardViewModel CreateResumeOnlineUpdateWizard()
        {
            SCIOnlineUpdateWizard sciWizard = householdEventSink.Sender.createOnlineUpdateWizard(false);
            if (sciWizard != null)
            {
                sciWizard.setMode(SCIOnlineUpdateWizard.OnlineUpdateWizardMode.INTRO_RESUME_MODE);
            }

            return sciWizard != null ? new OnlineUpdateWizardViewModel(sciWizard) : null;
        }

        /// <summary>
        /// Without a household Sender this returns null. Otherwise the action context comes from
        /// the zone group manager for the given group id.
        /// </summary>
        public SCIActionContext GetActionForGroup(string groupId)
        {
            if((householdEventSink == null) || (householdEventSink.Sender == null))
            {
                return null;
            }
            SCIZoneGroupMgr zoneGroupManager = householdEventSink.Sender.QueryInterface<SCIZoneGroupMgr>();

            return zoneGroupManager.getActionForZoneGroup(groupId);
        }


        /// <summary>
        /// The owner window is not used in this check; only the presence of the sink and its Sender
        /// decides.
        /// </summary>
        public bool AddRadioStationCanExecute(Window owner)
        {
            // to perform, you must be valid, and there must still be an underlying SCLib, hence the check
            // for the event sink and its sender
            return this.householdEventSink != null && this.householdEventSink.Sender != null;
        }

        /// <summary>
        /// The launching window is stored in the action's property bag before perform is called, so
        /// the action can find its owner window.
        /// </summary>
        public void AddRadioStationExecuted(Window owner)
        {
            // to perform, you must be valid, and there must still be an underlying SCLib, hence the check
            // for the event sink and its sender
            if (this.householdEventSink == null || this.householdEventSink.Sender == null)
                throw new InvalidOperationException("AddRadioStationExecuted called when CanExecute was false");

            SCIActionContext action = this.householdEventSink.Sender.createAddCustomRadioStationAction();

            AbstractAction.AddLaunchingWindowToPropertyBag(action, owner);

            action.perform();
        }
    }
}
