/*
 * Drives a grouping dialog over a list of GroupingZonePlayerViewModel items whose IsInGroup flag
 * marks selection. InitializeWithZoneGroup records the starting group and subscribes to every
 * household group, and ZoneGroupChanged supplies or replaces the player list, carrying selections
 * over by Id. A per-item IsInGroup change asks HouseholdViewModel.GroupsForProposedSmartGroup for
 * proposals, picks the target group and recounts; the count setter derives NoZonesSelected,
 * AllZonesSelected and TVSoundWithoutPlaybarSelected. Bulk selection methods set
 * bulkSelectionChange so per-item handlers stay quiet. ResourceFinder is pushed onto the target
 * and proposed groups, and DoGrouping passes the target and players to
 * HouseholdViewModel.AddDropDevices.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using System.Linq;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class ZoneGroupingViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised from ZoneGroupChanged when the starting group's ZoneGroup is null.
        /// </summary>
        public event EventHandler ZoneGroupInvalidated;
        private void OnZoneGroupInvalidated()
        {
            if (this.ZoneGroupInvalidated != null)
            {
                this.ZoneGroupInvalidated(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raised at the end of every ZoneGroupChanged call, even with a null list, and when a
        /// selected group's playback state changes.
        /// </summary>
        public event EventHandler ProposedZoneGroupsInvalidated;
        private void OnProposedZoneGroupsInvalidated()
        {
            if (this.ProposedZoneGroupsInvalidated != null)
            {
                this.ProposedZoneGroupsInvalidated(this, new EventArgs());
            }
        }

        /// <summary>
        /// Both flags start true and are overwritten on the first write to SelectedZonePlayerCount.
        /// </summary>
        private bool noZonesSelected = true;
        private bool tvSoundWithoutPlaybarSelected = true;

        int selectedZonePlayerCount;

        public int SelectedZonePlayerCount
        {
            get { return this.selectedZonePlayerCount; }
            set {
                this.selectedZonePlayerCount = value;
                OnPropertyChanged("SelectedZonePlayerCount");
                // With 5 players, a count of 0 gives NoZonesSelected, 5 gives AllZonesSelected,
                // and 3 clears both. The zero test comes first, so with an empty list a count of 0
                // reads as none rather than all.
                if (this.selectedZonePlayerCount == 0)
                {
                    this.NoZonesSelected = true;
                    this.AllZonesSelected = false;
                }
                else if (this.GroupingZonePlayerViewModels != null && this.selectedZonePlayerCount == this.GroupingZonePlayerViewModels.Count)
                {
                    this.NoZonesSelected = false;
                    this.AllZonesSelected = true;
                }
                else
                {
                    this.NoZonesSelected = false;
                    this.AllZonesSelected = false;
                }

                bool result = false;

                // The flag ends true only when the starting group IsPlayingTVAudio and no selected
                // player's RealZonePlayerViewModel has IsHomeTheaterSource set; a missing starting
                // group or player list leaves it false.
                if (this.originalZoneGroupViewModel != null &&
                    this.GroupingZonePlayerViewModels != null &&
                    this.originalZoneGroupViewModel.IsPlayingTVAudio)
                {
                    result = true;

                    foreach (var vm in this.GroupingZonePlayerViewModels)
                    {
                        if (vm.IsInGroup &&
                            vm.RealZonePlayerViewModel.IsHomeTheaterSource)
                        {
                            result = false;
                            break;
                        }
                    }
                }

                this.TVSoundWithoutPlaybarSelected = result;
            }
        }

        private FrameworkElement resourceFinder;
        public FrameworkElement ResourceFinder
        {
            get { return resourceFinder; }
            set
            {
                // Only the current target group receives the new finder here; proposed groups pick
                // it up the next time ProposedZoneGroupViewModels is assigned.
                if (resourceFinder != value)
                {
                    resourceFinder = value;

                    if (this.ZoneGroupViewModel != null)
                    {
                        this.ZoneGroupViewModel.ResourceFinderForGroupingDialog = resourceFinder;
                    }
                }
            }
        }

        private bool allZonesSelected;

        public bool NoZonesSelected
        {
            get { return this.noZonesSelected; }
            set
            {
                this.noZonesSelected = value;
                OnPropertyChanged("NoZonesSelected");
            }
        }

        public bool AllZonesSelected
        {
            get { return this.allZonesSelected; }
            set
            {
                this.allZonesSelected = value;
                OnPropertyChanged("AllZonesSelected");
            }
        }

        public bool TVSoundWithoutPlaybarSelected
        {
            get { return this.tvSoundWithoutPlaybarSelected; }
            set
            {
                this.tvSoundWithoutPlaybarSelected = value;
                OnPropertyChanged("TVSoundWithoutPlaybarSelected");
            }
        }

        HouseholdViewModel householdViewModel;
        public HouseholdViewModel HouseholdViewModel
        {
            get { return this.householdViewModel; }
            set {
                this.householdViewModel = value;
                OnPropertyChanged("HouseholdViewModel");
            }
        }

        ZoneGroupViewModel zoneGroupViewModel;
        public ZoneGroupViewModel ZoneGroupViewModel
        {
            get { return this.zoneGroupViewModel; }
            set
            {
                // On a real change the outgoing group's finder is cleared before the incoming
                // group receives the current one, and the notification fires only on such a
                // change.
                if (this.zoneGroupViewModel != value)
                {
                    if (this.zoneGroupViewModel != null)
                    {
                        this.zoneGroupViewModel.ResourceFinderForGroupingDialog = null;
                    }

                    this.zoneGroupViewModel = value;

                    if (this.resourceFinder != null &&
                        this.zoneGroupViewModel != null)
                    {
                        this.zoneGroupViewModel.ResourceFinderForGroupingDialog = resourceFinder;
                    }
                    
                    OnPropertyChanged("ZoneGroupViewModel");
                }
            }
        }
        
        /// <summary>
        /// The group the dialog was opened with, set only by InitializeWithZoneGroup; it becomes
        /// the target whenever the proposals are not exactly one group.
        /// </summary>
        ZoneGroupViewModel originalZoneGroupViewModel; 

        ObservableCollection<ZoneGroupViewModel> proposedZoneGroupViewModels;
        public ObservableCollection<ZoneGroupViewModel> ProposedZoneGroupViewModels
        {
            get { return this.proposedZoneGroupViewModels; }
            set
            {
                // Old proposals lose the finder and new ones gain it, skipping the current target,
                // whose finder the ZoneGroupViewModel setter manages. updateProposedGroups assigns
                // this list before switching the target, so the skip compares against the outgoing
                // target.
                if (this.proposedZoneGroupViewModels != null)
                {
                    foreach (var vm in this.proposedZoneGroupViewModels)
                    {
                        if (vm != null && vm != this.zoneGroupViewModel)
                        {
                            vm.ResourceFinderForGroupingDialog = null;
                        }
                    }
                }

                this.proposedZoneGroupViewModels = value;

                if (this.proposedZoneGroupViewModels != null)
                {
                    foreach (var vm in this.proposedZoneGroupViewModels)
                    {
                        if (vm != null && vm != this.zoneGroupViewModel)
                        {
                            vm.ResourceFinderForGroupingDialog = resourceFinder;
                        }
                    }
                }

                OnPropertyChanged("ProposedZoneGroupViewModels");
            }
        }

        ObservableCollection<GroupingZonePlayerViewModel> groupingZonePlayerViewModels;
        public ObservableCollection<GroupingZonePlayerViewModel> GroupingZonePlayerViewModels
        {
            get { return this.groupingZonePlayerViewModels; }
            set
            {
                this.groupingZonePlayerViewModels = value;
                OnPropertyChanged("GroupingZonePlayerViewModels");
            }
        }

        ImageSource albumArt;

        public ImageSource AlbumArt
        {
            get { return albumArt; }
            set
            {
                this.albumArt = value;
                OnPropertyChanged("AlbumArt");
            }
        }

       
        public void ZoneGroupChanged(ObservableCollection<GroupingZonePlayerViewModel> newZonePlayers)
        {
            if (newZonePlayers != null)
            {
                // With an existing list, old handlers are removed, each new item whose Id matches
                // an old item copies its IsInGroup, and proposals are recomputed; new items
                // without a match keep their own flag. Copying happens before the subscription at
                // the end, so it triggers no per-item handler.
                if (this.GroupingZonePlayerViewModels != null)
                {
                    foreach (var z in this.GroupingZonePlayerViewModels)
                    {
                        // Removing a newly built delegate works because delegates with the same
                        // target and method compare equal.
                        z.PropertyChanged -= new PropertyChangedEventHandler(hhZP_PropertyChanged);
                    }

                    foreach (var gZPVM in newZonePlayers)
                    {
                        foreach (var g2ZPVM in this.GroupingZonePlayerViewModels)
                        {
                            if (g2ZPVM.Id == gZPVM.Id)
                            {
                                gZPVM.IsInGroup = g2ZPVM.IsInGroup;
                                break;
                            }
                        }
                    }

                    this.GroupingZonePlayerViewModels = newZonePlayers;
                    updateProposedGroups();
                }
                else
                {
                    // For the first list, the starting group's players are checked, which also
                    // counts them, before proposals are computed.
                    this.GroupingZonePlayerViewModels = newZonePlayers;
                    SelectOriginalZoneGroup();
                    updateProposedGroups();
                }

                if (this.originalZoneGroupViewModel != null && this.originalZoneGroupViewModel.ZoneGroup == null)
                {
                    OnZoneGroupInvalidated();
                }

                foreach (var z in this.GroupingZonePlayerViewModels)
                {
                    z.PropertyChanged += new PropertyChangedEventHandler(hhZP_PropertyChanged);
                }
            }

            OnProposedZoneGroupsInvalidated();
        }

        /// <summary>
        /// True while many IsInGroup flags change at once, so hhZP_PropertyChanged skips its
        /// per-item work; the caller then counts or recomputes once afterwards.
        /// </summary>
        private bool bulkSelectionChange = false;

        void hhZP_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!this.bulkSelectionChange)
            {
                if (e.PropertyName == "IsInGroup")
                {
                    // in case something has changed since us last looking, update the proposed groups
                    updateProposedGroups();
                    CountSelectedZonePlayers();
                }
            }
        }

        /// <summary>
        /// Snapshot of playback state keyed by group Id for groups holding at least one selected
        /// player, rebuilt only by updateProposedGroups. Three selected players spread over two
        /// groups give two entries, keeping the first state seen for each group.
        /// </summary>
        private Dictionary<string, ZoneGroupViewModel.PlaybackState> groupAndPlayStateForSelectedDevices = new Dictionary<string, ZoneGroupViewModel.PlaybackState>();
        private void updateSelectedGroupsPlayStateDictionary()
        {
            groupAndPlayStateForSelectedDevices.Clear();

            foreach (GroupingZonePlayerViewModel zpvm in GroupingZonePlayerViewModels)
            {
                // HouseholdViewModel must be set; a player whose group lookup returns null is
                // skipped.
                ZoneGroupViewModel zgvm = this.HouseholdViewModel.getZoneGroupViewModelForDeviceId(zpvm.Id);

                if (zgvm != null && zpvm.IsInGroup && !groupAndPlayStateForSelectedDevices.ContainsKey(zgvm.Id))
                {
                    groupAndPlayStateForSelectedDevices.Add(zgvm.Id, zgvm.CurrentPlaybackState);
                }
            }
        }

        private void updateProposedGroups()
        {
            // Does nothing until a target group exists and the household model is valid;
            // HouseholdViewModel must not be null here.
            if (this.ZoneGroupViewModel != null && this.HouseholdViewModel.IsModelValid)
            {
                updateSelectedGroupsPlayStateDictionary();      // used in ZoneGroupViewModel_PropertyChanged to determine if playbackstate for relevant zone groups has changed

                this.ProposedZoneGroupViewModels = 
                    this.HouseholdViewModel.GroupsForProposedSmartGroup(originalZoneGroupViewModel, GroupingZonePlayerViewModels);

                // Exactly one proposal becomes the target; zero or several fall back to the
                // starting group.
                if (this.ProposedZoneGroupViewModels.Count == 1)
                {
                    this.ZoneGroupViewModel = this.ProposedZoneGroupViewModels.ElementAt(0);
                }
                else
                {
                    this.ZoneGroupViewModel = originalZoneGroupViewModel;
                }
            }
        }

        /// <summary>
        /// HouseholdViewModel must be assigned first, since its ZoneGroupViewModels are enumerated.
        /// The proposals start as a one-item list holding the starting group. If no player list
        /// exists yet, SelectOriginalZoneGroup returns at once and ZoneGroupChanged does the
        /// selection later.
        /// </summary>
        public void InitializeWithZoneGroup(ZoneGroupViewModel zgVM)
        {
            this.originalZoneGroupViewModel = zgVM;

            this.ZoneGroupViewModel = zgVM;

            ObservableCollection<ZoneGroupViewModel> initialZoneGroupViewModels =
                new ObservableCollection<ZoneGroupViewModel>();

            initialZoneGroupViewModels.Add(this.ZoneGroupViewModel);

            this.ProposedZoneGroupViewModels = initialZoneGroupViewModels;

            SelectOriginalZoneGroup();

            // Watch for zone group invalidation
            foreach (ZoneGroupViewModel zgvm in this.HouseholdViewModel.ZoneGroupViewModels)
            {
                zgvm.PropertyChanged += new PropertyChangedEventHandler(ZoneGroupViewModel_PropertyChanged);
            }
        }
        void ZoneGroupViewModel_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            ZoneGroupViewModel zgvm = sender as ZoneGroupViewModel;
            ZoneGroupViewModel.PlaybackState oldState;

            // Reacts only to a CurrentPlaybackState change on a group present in the snapshot
            // whose new state differs from the recorded one; the recompute also rebuilds the
            // snapshot from current states.
            if (zgvm != null &&
                args.PropertyName == "CurrentPlaybackState" &&
                this.groupAndPlayStateForSelectedDevices != null &&
                this.groupAndPlayStateForSelectedDevices.TryGetValue(zgvm.Id, out oldState) &&
                oldState != zgvm.CurrentPlaybackState)
            {
                updateProposedGroups();
                OnProposedZoneGroupsInvalidated();
            }
        }

        private void SelectOriginalZoneGroup()
        {
            if (this.groupingZonePlayerViewModels == null)
            {
                return;
            }

            // Resets every item to unchecked, then checks those whose Id matches a player of the
            // starting group; with no starting group the flags stay as they are. Either way the
            // count is refreshed, but proposals are not recomputed here.
            if (this.originalZoneGroupViewModel != null)
            {
                this.bulkSelectionChange = true;

                foreach (var zpViewModel in this.groupingZonePlayerViewModels)
                {
                    zpViewModel.IsInGroup = false;
                }

                foreach (ZonePlayerViewModel zpVM in this.originalZoneGroupViewModel.ZonePlayerViewModels)
                {
                    foreach (var groupingZPVM in this.groupingZonePlayerViewModels)
                    {
                        if (zpVM.Id == groupingZPVM.Id)
                        {
                            groupingZPVM.IsInGroup = true;
                            break;
                        }
                    }
                }

                this.bulkSelectionChange = false;
            }
            CountSelectedZonePlayers();
        }

        public void SelectAll()
        {
            // Needs the player list from ZoneGroupChanged, since it is enumerated without a null
            // check.
            this.bulkSelectionChange = true;

            foreach (var zpViewModel in this.groupingZonePlayerViewModels)
            {
                zpViewModel.IsInGroup = true;
            }
            this.bulkSelectionChange = false;
            // Proposals are recomputed once here and the count set directly, instead of per-item
            // changes triggering them.
            updateProposedGroups();
            // Setting the count to the list size marks AllZonesSelected, unless the list is empty,
            // where 0 marks NoZonesSelected instead.
            this.SelectedZonePlayerCount = this.GroupingZonePlayerViewModels.Count;
        }

        public void DeselectAll()
        {
            this.bulkSelectionChange = true;

            foreach (var zpViewModel in this.groupingZonePlayerViewModels)
            {
                zpViewModel.IsInGroup = false;
            }

            this.bulkSelectionChange = false;
            updateProposedGroups();
            // Zero sets NoZonesSelected and clears AllZonesSelected.
            this.SelectedZonePlayerCount = 0;
        }

        private void CountSelectedZonePlayers()
        {
            int count = 0;
            // Needs a non-null list; SelectOriginalZoneGroup guards this, and the per-item handler
            // only runs once a list is subscribed.
            foreach (var zpViewModel in this.GroupingZonePlayerViewModels)
            {
                if (zpViewModel.IsInGroup)
                {
                    count++;
                }
            }
            this.SelectedZonePlayerCount = count;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        public void DoGrouping()
        {
            // Passes the current target, which may be a single proposal rather than the starting
            // group, together with the full player list including unchecked items.
            this.HouseholdViewModel.AddDropDevices(this.ZoneGroupViewModel, GroupingZonePlayerViewModels);
        }
    }
}
