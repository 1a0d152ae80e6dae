/*
 * Backs two settings screens: choosing the display language and regrouping zone players.
 * LanguageItem wraps a culture id and builds a capitalised native display name. LanguageViewModel
 * keeps the language list, the starting language and the current choice in static fields, filled
 * once from the native library, so every instance shares one selection that can be compared,
 * reverted or saved. ZoneGroupingViewModel tracks which zone players are ticked and recomputes the
 * proposed groups through HouseholdViewModel whenever a selection or a recorded playback state
 * changes. It also keeps the dialog's resource finder attached to the current and proposed groups.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using Welratra.Controller.Desktop.Logging;
    using Welratra.SCLib.Interop;


    /// <summary>
    /// Two items are equal when their CultureId strings match exactly, and GetHashCode follows the
    /// same rule, so a list can be searched with a freshly built item.
    /// </summary>
    public class LanguageItem
    {
        private System.Globalization.CultureInfo culture;

        /// <summary>
        /// The id needs at least two characters because LanguageOnlyId is its first two; when the
        /// culture cannot be resolved, DisplayName stays null and ToString falls back to a fixed
        /// text.
        /// </summary>
        public LanguageItem(string cultureId)
        {
            this.CultureId = cultureId;

            this.LanguageOnlyId = cultureId.Substring(0, 2);

            this.culture = FileSystem.SafeGetCultureInfo(this.CultureId);
            if (this.culture != null)
            {
                this.SetDisplayNameFromCulture(this.culture);
            }
        }

        private void ContractInvariants()
        {
        }

        /// <summary>
        /// Switches the display name to the culture of the two-letter prefix alone, so an en-US
        /// item would show the name of en instead of its regional name. CultureId is untouched, so
        /// equality is unaffected, and nothing changes when the prefix culture cannot be resolved.
        /// </summary>
        public void SimplifyDisplayName()
        {
            this.culture = FileSystem.SafeGetCultureInfo(this.LanguageOnlyId);
            if (this.culture != null)
            {
                this.SetDisplayNameFromCulture(this.culture);
            }
        }

        public string DisplayName { get; set; }

        public string LanguageOnlyId { get; set; }

        public string CultureId { get; set; }

        public override string ToString()
        {
            return this.DisplayName ?? "LanguageItem";
        }

        public override bool Equals(object obj)
        {
            LanguageItem otherLanguage = obj as LanguageItem;

            if (otherLanguage == null)
            {
                return false;
            }

            return this.CultureId == otherLanguage.CultureId;
        }

        public override int GetHashCode()
        {                     
            return this.CultureId != null ? this.CultureId.GetHashCode() : 0;
        }

        /// <summary>
        /// Upper-cases only the first character, using the culture's own casing rules, and keeps
        /// the rest, so a native name such as español becomes Español.
        /// </summary>
        private void SetDisplayNameFromCulture(System.Globalization.CultureInfo culture)
        {
            this.DisplayName = culture.NativeName;

            if (!string.IsNullOrEmpty(this.DisplayName))
            {
                this.DisplayName = Char.ToUpper(this.DisplayName[0], culture)
                                        + this.DisplayName.Substring(1, this.DisplayName.Length - 1);
            }
        }
    }

    /// <summary>
    /// All state is static, so every instance shares one language list and one selection, and only
    /// the first constructed instance runs Initialize.
    /// </summary>
    public class LanguageViewModel : INotifyPropertyChanged
    {
        private static bool initialized = false;
        private static System.Collections.ObjectModel.ObservableCollection<LanguageItem> languages = new System.Collections.ObjectModel.ObservableCollection<LanguageItem>();
        private static LanguageItem originalCurrentLanguage;
        private static LanguageItem currentLanguage;

        /// <summary>
        /// Reads the supported ids once, then simplifies the names of languages whose two-letter
        /// prefix occurs only once. With de-DE, pt-BR and pt-PT, only de-DE switches to the plain
        /// German name, while both Portuguese entries keep their regional names. The current
        /// language is the entry whose CultureId equals the UI culture's name, or null when none
        /// does. It is also recorded as the original for LanguageChanged and RevertCurrentLanguage.
        /// </summary>
        private static void Initialize()
        {
            SCIStringArray languagesSC = sclib.SCLibGetSupportedLanguageIDs();
            if (languagesSC != null)
            {
                for (uint i = 0; i < languagesSC.size(); i++)
                {
                    string languageCode = languagesSC.getAt(i);
                    // Ids shorter than two characters are skipped because LanguageItem takes a
                    // two-character prefix from each id.
                    if ((languageCode != null) && (languageCode.Length >= 2))
                    {
                        languages.Add(new LanguageItem(languageCode));
                    }
                }

                // simplify the languages to the base language, i.e. English instead of "English US" so long as there is only one
                // english
                languages.GroupBy(l => l.LanguageOnlyId).Where(g => g.Count() == 1).Select(g => g.FirstOrDefault()).ToList().ForEach(language => language.SimplifyDisplayName());
            }

            currentLanguage = languages.FirstOrDefault(l => l.Equals(new LanguageItem(CultureInfo.CurrentUICulture.Name)));
            originalCurrentLanguage = currentLanguage;
            initialized = true;
        }

        public LanguageViewModel()
        {
            if (!initialized)
            {
                Initialize();
            }

            this.OnPropertyChanged("CurrentLanguage");
        }

        public ObservableCollection<LanguageItem> Languages
        {
            get { return languages; }
        }

        public LanguageItem CurrentLanguage
        {
            get { return currentLanguage; }

            set
            {
                // Ignores the instance already selected and any value not found in Languages
                // (matched by CultureId), so null or an unknown language leaves the selection as
                // it was.
                if (currentLanguage != value && languages.Contains(value))
                {
                    currentLanguage = value;

                    this.OnPropertyChanged("CurrentLanguage");
                }
            }
        }

        public static bool LanguageChanged()
        {
            // False until an instance has run Initialize; after that it compares by CultureId, so
            // reselecting the starting language counts as unchanged.
            return initialized && !object.Equals(originalCurrentLanguage, currentLanguage);
        }

        public static void RelaunchApplication()
        {
            LaunchUtility.RestartWelratra();
        }

        /// <summary>
        /// Restores the starting choice without raising PropertyChanged, since the method is static
        /// and has no instance to raise it from.
        /// </summary>
        public static void RevertCurrentLanguage()
        {
            currentLanguage = originalCurrentLanguage;
        }

        /// <summary>
        /// Persists the CultureId of the current choice; a failed save is logged and not reported
        /// to the caller.
        /// </summary>
        public static void SaveCurrentLanguage()
        {
            if (!FileSystem.SaveLanguage(currentLanguage.CultureId))
            {
                LogManager.Logger.LogError("Could not save the language selection.");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// HouseholdViewModel and GroupingZonePlayerViewModels must be set, directly or through
    /// ZoneGroupChanged, before InitializeWithZoneGroup, which dereferences both. After that,
    /// ZoneGroupChanged replaces the player list, and single IsInGroup changes on the items drive
    /// the proposed groups.
    /// </summary>
    public class ZoneGroupingViewModel :  INotifyPropertyChanged
    {
        bool noZonesSelected = true;
        int selectedZonePlayerCount = 0;
        FrameworkElement resourceFinder;

        bool allZonesSelected = false;
        bool tvSoundWithoutPlaybarSelected = true;
        /// <summary>
        /// Maps the id of each group that held a ticked player, as of the last proposal, to that
        /// group's playback state at that moment; a later change of that state triggers a new
        /// proposal.
        /// </summary>
        Dictionary<string, ZoneGroupViewModel.PlaybackState> groupAndPlayStateForSelectedDevices = new Dictionary<string, ZoneGroupViewModel.PlaybackState>();
        
        public event EventHandler ZoneGroupInvalidated;

        public void OnZoneGroupInvalidated()
        {
            if (this.ZoneGroupInvalidated != null)
            {
                this.ZoneGroupInvalidated(this, new System.EventArgs());
            }
        }

        public event EventHandler ProposedZoneGroupsInvalidated;

        private void OnProposedZoneGroupsInvalidated()
        {
            if (this.ProposedZoneGroupsInvalidated != null)
            {
                this.ProposedZoneGroupsInvalidated(this, new System.EventArgs());
            }
        }

        public int SelectedZonePlayerCount
        {
            get
            {
                return selectedZonePlayerCount;
            }
            set
            {
                selectedZonePlayerCount = value;
                OnPropertyChanged("SelectedZonePlayerCount");

                // Derives the two summary flags: with four players listed, a count of 0 means
                // none, 4 means all, and 2 means neither; without a player list, any non-zero
                // count is treated as partial.
                if (selectedZonePlayerCount == 0)
                {
                    NoZonesSelected = true;
                    AllZonesSelected = false;
                }
                else if (GroupingZonePlayerViewModels != null && selectedZonePlayerCount == GroupingZonePlayerViewModels.Count)
                {
                    NoZonesSelected = false;
                    AllZonesSelected = true;
                }
                else
                {
                    NoZonesSelected = false;
                    AllZonesSelected = false;
                }

                // Warn when the original group is playing TV audio and none of the
                // selected zone players is a home theater source.
                bool shouldDisplayHTWarning = false;
                // The warning turns on only when the original group is playing TV audio and no
                // ticked player is a home theater source; with no original group or no player list
                // it stays off.
                if (originalZoneGroupViewModel != null && GroupingZonePlayerViewModels != null)
                {
                    if (originalZoneGroupViewModel.IsPlayingTVAudio)
                    {
                        shouldDisplayHTWarning = true;
                        foreach (GroupingZonePlayerViewModel gvm in GroupingZonePlayerViewModels)
                        {
                            if (gvm.IsInGroup && gvm.RealZonePlayerViewModel.IsHomeTheaterSource)
                            {
                                shouldDisplayHTWarning = false;
                                break;
                            }
                        }
                    }
                }

                TVSoundWithoutPlaybarSelected = shouldDisplayHTWarning;
            }
        }

        public FrameworkElement ResourceFinder
        {
            get
            {
                return resourceFinder;
            }
            set
            {
                // Only the current group receives the new finder here; proposed groups pick it up
                // the next time the proposed list is assigned.
                if (resourceFinder != value)
                {
                    resourceFinder = value;

                    // send the new value down to the current ZoneGroupViewModel
                    if (this.ZoneGroupViewModel != null)
                    {
                        this.ZoneGroupViewModel.ResourceFinderForGroupingDialog = resourceFinder;
                    }
                }
            }
        }


        public bool NoZonesSelected
        {
            get { return noZonesSelected; }
            set 
            { 
                noZonesSelected = value;
                OnPropertyChanged("NoZonesSelected");
            }
        }

        public bool AllZonesSelected
        {
            get { return allZonesSelected; }
            set
            {
                allZonesSelected = value;
                OnPropertyChanged("AllZonesSelected");
            }
        }

        public bool TVSoundWithoutPlaybarSelected
        {
            get { return tvSoundWithoutPlaybarSelected; }
            set
            {
                tvSoundWithoutPlaybarSelected = value;
                OnPropertyChanged("TVSoundWithoutPlaybarSelected");
            }
        }

        private HouseholdViewModel householdViewModel;
        public HouseholdViewModel HouseholdViewModel
        {
            get
            {
                return householdViewModel;
            }
            set
            {
                householdViewModel = value;
                OnPropertyChanged("HouseholdViewModel");
            }
        }

        private ZoneGroupViewModel zoneGroupViewModel;
        public ZoneGroupViewModel ZoneGroupViewModel
        {
            get
            {
                return zoneGroupViewModel;
            }
            set
            {
                // Detaches the finder from the group being replaced and attaches it to the new
                // one, so of these two only the current group holds it.
                if (zoneGroupViewModel != value)
                {
                    if (zoneGroupViewModel != null)
                    {
                        zoneGroupViewModel.ResourceFinderForGroupingDialog = null;
                    }
                    zoneGroupViewModel = value;
                    if (resourceFinder != null && zoneGroupViewModel != null)
                    {
                        zoneGroupViewModel.ResourceFinderForGroupingDialog = resourceFinder;
                    }
                    OnPropertyChanged("ZoneGroupViewModel");
                }
            }
        }

        private ZoneGroupViewModel originalZoneGroupViewModel;
        private ObservableCollection<ZoneGroupViewModel> proposedZoneGroupViewModels;
        public ObservableCollection<ZoneGroupViewModel> ProposedZoneGroupViewModels
        {
            get
            {
                return proposedZoneGroupViewModels;
            }
            set
            {
                // Groups leaving the proposed list lose the finder and incoming ones receive it.
                // The group equal to the current one is skipped both times because the
                // ZoneGroupViewModel setter manages its finder. The comparison uses the current
                // group as it stands at assignment, before updateProposedGroups picks a new one.
                if (proposedZoneGroupViewModels != null)
                {
                    foreach (ZoneGroupViewModel vm in proposedZoneGroupViewModels)
                    {
                        if (vm != null && vm != zoneGroupViewModel)
                        {
                            vm.ResourceFinderForGroupingDialog = null;
                        }
                    }
                }
                proposedZoneGroupViewModels = value;

                if (proposedZoneGroupViewModels != null)
                {
                    foreach (ZoneGroupViewModel vm in proposedZoneGroupViewModels)
                    {
                        if (vm != null && vm != zoneGroupViewModel)
                        {
                            vm.ResourceFinderForGroupingDialog = resourceFinder;
                        }
                    }
                }
                OnPropertyChanged("ProposedZoneGroupViewModels");
            }
        }

        /// <summary>
        /// Order matters: the original group is recorded first so SelectOriginalZoneGroup can tick
        /// its members, and the proposed list starts as just that group. Every household group is
        /// then watched for playback-state changes, and this method does not remove those handlers.
        /// </summary>
        public void InitializeWithZoneGroup(ZoneGroupViewModel zgVM)
        {
            originalZoneGroupViewModel = zgVM;
            ZoneGroupViewModel = zgVM;
            ProposedZoneGroupViewModels = new ObservableCollection<ZoneGroupViewModel>(new[] { ZoneGroupViewModel });
            SelectOriginalZoneGroup();


            foreach (ZoneGroupViewModel vm in HouseholdViewModel.ZoneGroupViewModels)
            {
                vm.PropertyChanged += ZoneGroupViewModel_PropertyChanged;
            }
        }

        // handle any changes in playstate which could potentially change the set of proposed groups
        private void ZoneGroupViewModel_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // check if the recorded playback state has been invalidated in the proposed groups
            ZoneGroupViewModel zgvm = sender as ZoneGroupViewModel;
            ZoneGroupViewModel.PlaybackState currentPS;

            // Recomputes only when a group recorded at the last proposal reports a
            // CurrentPlaybackState that differs from the recorded one; other properties and
            // unrecorded groups are ignored.
            if (zgvm != null
                && args.PropertyName == "CurrentPlaybackState"
                && groupAndPlayStateForSelectedDevices != null
                && groupAndPlayStateForSelectedDevices.TryGetValue(zgvm.Id, out currentPS)
                && currentPS != zgvm.CurrentPlaybackState)
            {
                updateProposedGroups();

                // notify the UI of the change
                this.OnProposedZoneGroupsInvalidated();
            }
        }

        private ObservableCollection<GroupingZonePlayerViewModel> groupingZonePlayerViewModels;
        public ObservableCollection<GroupingZonePlayerViewModel> GroupingZonePlayerViewModels
        {
            get
            {
                return groupingZonePlayerViewModels;
            }
            set
            {
                groupingZonePlayerViewModels = value;
                OnPropertyChanged("GroupingZonePlayerViewModels");
            }
        }

        private ImageSource albumArt;
        public ImageSource AlbumArt
        {
            get
            {
                return albumArt;
            }
            set
            {
                albumArt = value;
                OnPropertyChanged("AlbumArt");
            }
        }

        public void ZoneGroupChanged(ObservableCollection<GroupingZonePlayerViewModel> newZonePlayers)
        {
            // A null list changes nothing here, but ProposedZoneGroupsInvalidated is still raised
            // below.
            if (newZonePlayers != null)
            {
                // if we already have a device list, update that list
                // Set the isInGroup property of the managed Zone Player to match the current state
                if (GroupingZonePlayerViewModels != null)
                {
                    foreach (GroupingZonePlayerViewModel vm in GroupingZonePlayerViewModels)
                    {
                        // Handlers come off the old items first, so ticks on the outgoing list no
                        // longer trigger proposals.
                        vm.PropertyChanged -= hhZP_PropertyChanged;
                    }

                    // Match up the InGroup values
                    foreach (GroupingZonePlayerViewModel newvm in newZonePlayers)
                    {
                        // Carries ticks over by Id: a player present in both lists keeps its old
                        // IsInGroup, while a new player keeps the value it arrived with. These
                        // assignments happen before handlers are attached to the new items, so
                        // they trigger no recomputation.
                        foreach (GroupingZonePlayerViewModel currentvm in GroupingZonePlayerViewModels)
                        {
                            if (currentvm.Id == newvm.Id)
                            {
                                newvm.IsInGroup = currentvm.IsInGroup;
                                break;
                            }
                        }
                    }

                    // set the list to the new list
                    // this way the universe stays the same
                    GroupingZonePlayerViewModels = newZonePlayers;
                    updateProposedGroups();
                }
                else
                {
                    // For the first list, the ticks start from the original group's members.
                    GroupingZonePlayerViewModels = newZonePlayers;
                    SelectOriginalZoneGroup();
                    updateProposedGroups();
                }

                // invalidate if the original zone group is gone
                if (originalZoneGroupViewModel != null && originalZoneGroupViewModel.ZoneGroup == null)
                {
                    OnZoneGroupInvalidated();
                }

                foreach (GroupingZonePlayerViewModel vm in GroupingZonePlayerViewModels)
                {
                    vm.PropertyChanged += hhZP_PropertyChanged;
                }
            }

            this.OnProposedZoneGroupsInvalidated();

        }

        private void hhZP_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A single tick recomputes the proposals and the count at once. During bulk changes
            // this is suppressed, and the method that set bulkSelectionChange finishes the work.
            if (!bulkSelectionChange && e.PropertyName == "IsInGroup")
            {
                updateProposedGroups();
                CountSelectedZonePlayers();
            }
        }

        /// <summary>
        /// Rebuilt before each proposal: for every ticked player it looks up the player's group in
        /// the household and records that group's playback state once per group id. Two ticked
        /// players from the same group therefore yield a single entry.
        /// </summary>
        private void updateSelectedGroupsPlayStateDictionary()
        {
            // clear out prior state
            this.groupAndPlayStateForSelectedDevices.Clear();

            // add in the groups for all current selected devices
            foreach (GroupingZonePlayerViewModel vm in GroupingZonePlayerViewModels)
            {
                ZoneGroupViewModel originalParentZgvm = HouseholdViewModel.getZoneGroupViewModelForDeviceId(vm.Id);
                if (originalParentZgvm != null
                    && vm.IsInGroup
                    && !groupAndPlayStateForSelectedDevices.ContainsKey(originalParentZgvm.Id))
                {
                    groupAndPlayStateForSelectedDevices.Add(originalParentZgvm.Id, originalParentZgvm.CurrentPlaybackState);
                }
            }
        }

        /// <summary>
        /// Does nothing without a current group or while the household model is invalid. When the
        /// household proposes exactly one group, that group becomes current; with several or none,
        /// the current group falls back to the original.
        /// </summary>
        private void updateProposedGroups()
        {
            if (ZoneGroupViewModel != null && HouseholdViewModel.IsModelValid)
            {
                updateSelectedGroupsPlayStateDictionary();

                ProposedZoneGroupViewModels = HouseholdViewModel.GroupsForProposedSmartGroup(originalZoneGroupViewModel, GroupingZonePlayerViewModels);

                if (ProposedZoneGroupViewModels.Count == 1)
                {
                    ZoneGroupViewModel = ProposedZoneGroupViewModels.ElementAt<ZoneGroupViewModel>(0);
                }
                else
                {
                    ZoneGroupViewModel = originalZoneGroupViewModel;
                }
            }
        }

        bool bulkSelectionChange = false;
        /// <summary>
        /// Unticks every player, then ticks those whose Id matches a member of the original group,
        /// with bulkSelectionChange set so the item handlers stay quiet. The count is refreshed
        /// even when there is no original group.
        /// </summary>
        private void SelectOriginalZoneGroup()
        {
            if (originalZoneGroupViewModel != null)
            {
                bulkSelectionChange = true;
                foreach (GroupingZonePlayerViewModel gvm in groupingZonePlayerViewModels)
                {
                    gvm.IsInGroup = false;
                }
                foreach (ZonePlayerViewModel vm in originalZoneGroupViewModel.ZonePlayerViewModels)
                {
                    foreach (GroupingZonePlayerViewModel gvm in groupingZonePlayerViewModels)
                    {
                        if (vm.Id == gvm.Id)
                        {
                            gvm.IsInGroup = true;
                            break;
                        }
                    }
                }
                bulkSelectionChange = false;
            }

            CountSelectedZonePlayers();
        }

        /// <summary>
        /// Sets the count directly to the list size instead of recounting, and recomputes proposals
        /// once after the loop rather than once per player.
        /// </summary>
        public void SelectAll()
        {
            bulkSelectionChange = true;
            foreach (GroupingZonePlayerViewModel gvm in groupingZonePlayerViewModels)
            {
                gvm.IsInGroup = true;
            }
            bulkSelectionChange = false;
            updateProposedGroups();
            SelectedZonePlayerCount = GroupingZonePlayerViewModels.Count;
        }

        /// <summary>
        /// Same pattern as SelectAll, ending with a count of zero, which turns NoZonesSelected on.
        /// </summary>
        public void DeselectAll()
        {
            bulkSelectionChange = true;
            foreach (GroupingZonePlayerViewModel gvm in groupingZonePlayerViewModels)
            {
                gvm.IsInGroup = false;
            }
            bulkSelectionChange = false;
            updateProposedGroups();
            SelectedZonePlayerCount = 0;
        }

        private void CountSelectedZonePlayers()
        {
            int selectedCount = 0;
            
            foreach (GroupingZonePlayerViewModel gvm in GroupingZonePlayerViewModels)
            {
                if (gvm.IsInGroup)
                {
                    ++selectedCount;
                }
            }
            SelectedZonePlayerCount = selectedCount;
        }

        /// <summary>
        /// Hands the current group and the full player list, with each player's tick, to the
        /// household model to apply.
        /// </summary>
        public void DoGrouping()
        {
            HouseholdViewModel.AddDropDevices(this.ZoneGroupViewModel, GroupingZonePlayerViewModels);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string PropertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

    }
}
