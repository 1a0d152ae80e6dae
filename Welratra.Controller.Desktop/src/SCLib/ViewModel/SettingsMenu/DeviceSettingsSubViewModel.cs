/*
 * Keeps the settings tabs for one device in step with a browse data source and tracks which tab is
 * shown. Update hooks a fresh event sink onto the source; each BrowseChanged event then rebuilds
 * the tab list, with Basic first, followed by line-in tabs kept per URI and one lazily created tab
 * for each other known settings category. Tabs that drop out are invalidated and removed. The
 * shared browse stack is popped back to the device's base URI before any tab is shown. A string
 * tab hint, also produced by GetReopenTabHint, lets a caller choose the tab, either on the next
 * rebuild or at once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.SCLib;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    public class DeviceSettingsSubViewModel : AbstractViewModel<SCIBrowseDataSource>
    {
        private SettingsViewModel settingsVM = null;
        private SCIHousehold        household;              // The current household as pushed in by DeviceSettingsViewModel
        private SCIBrowseStackManager browseStack = null;   // The current browse stack as pushed in by DevceSettingsViewModel
        private string              tabHint = null;
        private string              baseBrowseSCUri = null; // This point in the browse stack is where we'll pay attention to tabs
        private BrowseDataSourceEventSink      dataSourceSink = null;  // This reads browse data from the browse stack.
        private ObservableCollection<TabViewModel> tabs = null;  // Tabs for this item

		private BasicTabViewModel basic = null;  // Always have a 'basic' tab at the start that contains the device name.
        /// <summary>
        /// Line-in tabs keyed by their browse URI, so a rebuild can reuse the tab for a URI it saw
        /// last time.
        /// </summary>
        private Dictionary<string, BrowseBuiltTabViewModel> lineInTabs = null;
        // The following tabs are singleton tabs, and don't really hug the frame well
        private EQTabViewModel eq = null;
        private SubEQTabViewModel subEQ = null;
        private BrowseBuiltTabViewModel tvSetup = null;
        private TVDialogTabViewModel tvDialog = null;
        private SurroundEQTabViewModel surroundEQ = null;

        /// <summary>
        /// Set directly as a field by rebuild and hint code, which skips the hide, pop and show
        /// work done by the CurrentTab setter.
        /// </summary>
        private TabViewModel currentTab = null;  // The tab that will be supplied on view requests.

		public DeviceSettingsSubViewModel(SCIBrowseStackManager browseStack, SCIHousehold household, SettingsViewModel settingsVM)
        {
            this.browseStack = browseStack;
            this.household = household;
            this.settingsVM = settingsVM;			
        }
        public void SetBrowseStack(SCIBrowseStackManager browseStack)
        {
            this.browseStack = browseStack;
        }
        /// <summary>
        /// Pushes the household into household-aware tabs that already exist; tabs created later
        /// take it from this field through their constructors.
        /// </summary>
        public void SetHousehold(SCIHousehold household)
        {
            this.household = household;
            if (eq != null)
                eq.SetHousehold(household);
            if (subEQ != null)
                subEQ.SetHousehold(household);
            if (tvDialog != null)
                tvDialog.SetHousehold(household);
            if (surroundEQ != null)
                surroundEQ.SetHousehold(household);
        }
        public string BaseBrowseSCUri
        {
            get { return this.baseBrowseSCUri; }
        }
        public override void Update(SCIBrowseDataSource model)
        {
            // A null source is rejected with ViewModelStateException before any state changes.
            if (model == null)
                throw new ViewModelStateException();
            this.IsModelValid = false;
            // Remove an existing event sink
            if (this.dataSourceSink != null)
                this.dataSourceSink.BrowseChanged.Event -= new EventHandler<BrowseDataSourceEventArgs>(BrowseChanged);
            // The old handler is detached first so a previous source cannot keep firing
            // BrowseChanged; the -= works with a new delegate because delegates compare equal by
            // target and method.
            this.dataSourceSink = new BrowseDataSourceEventSink(model);  // Make the new one active
            // Hook up our event sink
            this.dataSourceSink.BrowseChanged.Event += new EventHandler<BrowseDataSourceEventArgs>(BrowseChanged);
			// Check for a change to the base browse (which means a new device entirely)
            string newBaseBrowseSCUri = model.getSCUri();
            // A different base URI means another device. Because IsModelValid is false here, the
            // CurrentTab setter only hides the old tab and does not pop the stack or show Basic;
            // that work is left to the next BrowseChanged.
            if (this.baseBrowseSCUri != newBaseBrowseSCUri)
            {
                this.baseBrowseSCUri = newBaseBrowseSCUri;
                CurrentTab = Basic;  // Make sure we see the first tab on every device switch event
                OnPropertyChanged("CurrentTab");
            }
            // Update the top model on all extant tabs
            foreach (TabViewModel vm in Tabs)
                vm.SetTopDataSource(model);

            this.IsModelValid = true;  // We're working off the model
        }
        /// <summary>
        /// Drops the current tab without calling OnTabHidden, invalidates and removes every tab,
        /// and detaches the event sink.
        /// </summary>
        public override void Invalidate()
        {
            this.IsModelValid = false;
            currentTab = null;
            OnPropertyChanged("CurrentTab");
            ClearTabs();
            if (this.dataSourceSink != null)
                this.dataSourceSink.BrowseChanged.Event -= new EventHandler<BrowseDataSourceEventArgs>(BrowseChanged);
            this.dataSourceSink = null;
        }
        private void ClearTabs(Func<TabViewModel, bool> test)
        {
            ClearTabs(Tabs, test);
        }
        /// <summary>
        /// Walks from the last index down to 0, so that RemoveAt never shifts an element that has
        /// not yet been visited. For example, with a count of 3 it tests indexes 2, 1 and then 0.
        /// </summary>
        private static void ClearTabs(ObservableCollection<TabViewModel> tabs, Func<TabViewModel, bool> test)
        {
            int cnt = tabs.Count();
            while (cnt > 0)
            {
                TabViewModel tab = tabs.ElementAt(--cnt);
                if (test(tab))
                {
                    tab.Invalidate();
                    tabs.RemoveAt(cnt);
                }
            }
        }
        private void ClearTabs(ObservableCollection<TabViewModel> newTabs)
        {
            ClearTabs(Tabs, newTabs);
        }
        private static void ClearTabs(ObservableCollection<TabViewModel> tabs, ObservableCollection<TabViewModel> newTabs)
        {
            HashSet<TabViewModel> set = new HashSet<TabViewModel>(newTabs);
            ClearTabs(tabs, set);
        }
        private void ClearTabs(HashSet<TabViewModel> newTabs)
        {
            ClearTabs(Tabs, newTabs);
        }
        /// <summary>
        /// Removes every tab that is not in newTabs; membership uses the HashSet's default
        /// reference equality for these view models.
        /// </summary>
        private static void ClearTabs(ObservableCollection<TabViewModel> tabs, HashSet<TabViewModel> newTabs)
        {
            ClearTabs(tabs, 
                (TabViewModel tab) =>
                {
                    return !newTabs.Contains(tab);
                }
                );
        }
        private void ClearTabs()
        {
            ClearTabs(
                (TabViewModel tab) => { return true; }
                );
        }
        public ObservableCollection<TabViewModel> Tabs
        {
            get
            {
                if (this.tabs == null)
                {
                    this.tabs = new ObservableCollection<TabViewModel>();
                }
                return this.tabs;
            }
            private set
            {
                if (this.tabs != value)
                {
                    this.tabs = value;
                    OnPropertyChanged("Tabs");
                }
            }
        }
        /// <summary>
        /// Rebuilds the tab list from the top-level browse items. The new list always starts with
        /// Basic, and at most one of each singleton tab is added. Each item adds at most one tab;
        /// naming items only update Basic, and items of any other category add nothing. The rebuild
        /// ends by resolving the current tab, popping the stack to the base URI and showing that
        /// tab again.
        /// </summary>
        public void BrowseChanged(object sender, BrowseDataSourceEventArgs e)
        {
            if (e.Sender == null)
            {
                throw new InvalidOperationException("No sender on the browse changed event.");
            }
            this.IsModelValid = false;
            ObservableCollection<TabViewModel> newTabs = new ObservableCollection<TabViewModel>();
            // There can only be one of each tab EQ thru SurroundEQ built here.
            Dictionary<string, BrowseBuiltTabViewModel> oldLineInTabs = this.lineInTabs;
            this.lineInTabs = new Dictionary<string, BrowseBuiltTabViewModel>();
            // Basic is given the whole top-level source rather than one item; its exclusion
            // categories in the Basic getter keep out items that get their own tabs.
            Basic.SetTopDataSource(e.Sender);
            newTabs.Add(Basic);
            for (uint i = 0; i < e.NumberOfItems; ++i)
            {
                TabViewModel tab = null;
                SCIBrowseItem item = e.Sender.getItemAtIndex(i);
                string uri = item.getSCUri();
                if (Welratra.SCLib.Interop.sclib.SCLibMatchesFixedSCUriCategory(uri, SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_LineInSettings))
                {
                    BrowseBuiltTabViewModel lineInTab = null;
                    if (oldLineInTabs != null)  // Optimization
                        oldLineInTabs.TryGetValue(uri, out lineInTab);
                    if (lineInTab == null)
                        lineInTab = new BrowseBuiltTabViewModel();
                    if (oldLineInTabs != null)  // Optimization
                        oldLineInTabs.Remove(uri);
                    lineInTab.Update(item);
                    tab = lineInTab;
                    this.lineInTabs[uri] = lineInTab;
                }
                else if (Welratra.SCLib.Interop.sclib.SCLibMatchesFixedSCUriCategory(uri, SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_Naming))
                {
                    Basic.Update(item);  // The device name's item gives the Basic tab its label; the tab is already in the list.
                }
                else if (Welratra.SCLib.Interop.sclib.SCLibMatchesFixedSCUriCategory(uri, SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_EQ))
                {
                    EQ.Update(item);
                    tab = EQ;
                }
                else if (Welratra.SCLib.Interop.sclib.SCLibMatchesFixedSCUriCategory(uri, SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_SUBEQ))
                {
                    SubEQ.Update(item);
                    tab = SubEQ;
                }
                else if (Welratra.SCLib.Interop.sclib.SCLibMatchesFixedSCUriCategory(uri, SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_HTSetup))
                {
                    TVSetup.Update(item);
                    tab = TVSetup;
                }
                else if (Welratra.SCLib.Interop.sclib.SCLibMatchesFixedSCUriCategory(uri, SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_TVDialogEQ))
                {
                    TVDialog.Update(item);
                    tab = TVDialog;
                }
                else if (Welratra.SCLib.Interop.sclib.SCLibMatchesFixedSCUriCategory(uri, SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_SurroundEQ))
                {
                    SurroundEQ.Update(item);
                    tab = SurroundEQ;
                }
                if (tab != null)
                {
                    // Every added tab is given the same top-level source that Basic received.
                    tab.SetTopDataSource(e.Sender);
                    newTabs.Add(tab);
                }
            }
            // Clean up any abandoned BrowseItems, this is not optional,
            // the whole system fails abominably without this.
            if (oldLineInTabs != null)
                foreach (BrowseBuiltTabViewModel miscSettingsTab in oldLineInTabs.Values)
                {
                    miscSettingsTab.Invalidate();
                }
            if (oldLineInTabs != null)
                oldLineInTabs.Clear();            
            ClearTabs(newTabs);  // Clear out all tabs not in the list now, these came and went.
            Tabs = newTabs;
            // A current tab that did not survive the rebuild is dropped, so the Basic fallback
            // below can take its place.
            if (this.currentTab != null && !newTabs.Contains(this.currentTab))
                this.currentTab = null;
            EvaluateTabHint();  // Might actually be at a tab that needs to be shown
            if (this.currentTab == null)
            {
                // Set through the field, not the setter, so Basic is not shown twice; it is shown
                // once below.
                currentTab = Basic;
                OnPropertyChanged("CurrentTab");
            }
            if (settingsVM != null)
                settingsVM.StashReopenParameter();
            // Now stop evaluating the shown tab, and fire it up again to force any deep dives
            // it might want to make.  Just in case this is a household return.
            CurrentTab.OnTabHidden();
            PopStackToRoot();
            CurrentTab.OnTabShown(browseStack);
            this.IsModelValid = true;
        }
        /// <summary>
        /// Applies a pending hint once and then clears it. The fixed names map to the singleton
        /// tabs, and any other string is looked up as a line-in URI. For example, "SubEQ" selects
        /// SubEQ, while an unknown string leaves the current tab unchanged but still raises the
        /// property-change notification.
        /// </summary>
        private void EvaluateTabHint()
        {
            // Check the hint to see if we need to jump to an alternate tab
            if (tabHint != null)
            {
                if (tabHint.CompareTo("EQ") == 0)
                {
                    this.currentTab = EQ;
                    OnPropertyChanged("CurrentTab");
                }
                else if (tabHint.CompareTo("SubEQ") == 0)
                {
                    this.currentTab = SubEQ;
                    OnPropertyChanged("CurrentTab");
                }
                else if (tabHint.CompareTo("TVSetup") == 0)
                {
                    this.currentTab = TVSetup;
                    OnPropertyChanged("CurrentTab");
                }
                else if (tabHint.CompareTo("TVDialog") == 0)
                {
                    this.currentTab = TVDialog;
                    OnPropertyChanged("CurrentTab");
                }
                else if (tabHint.CompareTo("SurroundEQ") == 0)
                {
                    this.currentTab = SurroundEQ;
                    OnPropertyChanged("CurrentTab");
                }
                else
                {
                    BrowseBuiltTabViewModel tab = null;
                    if (lineInTabs != null)
                        lineInTabs.TryGetValue(tabHint, out tab);
                    if (tab != null)
                        this.currentTab = tab;
                    OnPropertyChanged("CurrentTab");
                }
                tabHint = null;
            }
        }
        /// <summary>
        /// Returns the shared browse stack to the device's base URI through BrowseStackHelper
        /// before a tab is shown.
        /// </summary>
        private void PopStackToRoot()
        {
            BrowseStackHelper.PopStackToSCUri(browseStack, this.baseBrowseSCUri);
        }
		/// <summary>
		/// Created on first read with exclusions for each category that has its own tab. Naming is
		/// not excluded, so naming items still appear in Basic.
		/// </summary>
		public BasicTabViewModel Basic
		{
			get
			{
				if (basic == null)
				{
					basic = new BasicTabViewModel();
					basic.ExclusionCategories.Add(SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_LineInSettings);
                    basic.ExclusionCategories.Add(SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_EQ);
                    basic.ExclusionCategories.Add(SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_SUBEQ);
                    basic.ExclusionCategories.Add(SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_HTSetup);
                    basic.ExclusionCategories.Add(SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_TVDialogEQ);
                    basic.ExclusionCategories.Add(SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_SurroundEQ);
				}
				return basic;
			}
		}
        /// <summary>
        /// EQ, SubEQ, TVDialog and SurroundEQ are created on first read using the household held at
        /// that moment.
        /// </summary>
        public EQTabViewModel EQ
        {
            get
            {
                if (eq == null)
                {
                    eq = new EQTabViewModel(household);
                }
                return eq;
            }
        }
        public SubEQTabViewModel SubEQ
        {
            get
            {
                if (subEQ == null)
                {
                    subEQ = new SubEQTabViewModel(household);
                }
                return subEQ;
            }
        }
        public BrowseBuiltTabViewModel TVSetup
        {
            get
            {
                if (tvSetup == null)
                {
                    tvSetup = new BrowseBuiltTabViewModel();
                }
                return tvSetup;
            }
        }
        public TVDialogTabViewModel TVDialog
        {
            get
            {
                if (tvDialog == null)
                {
                        tvDialog = new TVDialogTabViewModel(household);
                }
                return tvDialog;
            }
        }
        public SurroundEQTabViewModel SurroundEQ
        {
            get
            {
                if (surroundEQ == null)
                {
                    surroundEQ = new SurroundEQTabViewModel(household);
                }
                return surroundEQ;
            }
        }
		/// <summary>
		/// Switching tabs hides the old tab and, only if the model was valid before the switch,
		/// pops the stack and shows the new tab. IsModelValid is forced false during the switch and
		/// then restored.
		/// </summary>
		public TabViewModel CurrentTab
		{
			get
			{
				return this.currentTab;
			}
			set
			{
				if (this.currentTab != value)
				{
                    bool isModelValid = IsModelValid;
                    IsModelValid = false;
                    if (currentTab != null)
                        currentTab.OnTabHidden();
					this.currentTab = value;
                    if (currentTab != null)
                        if (isModelValid)
                        {
                            PopStackToRoot();
                            currentTab.OnTabShown(browseStack);
                        }
                    IsModelValid = isModelValid;
					OnPropertyChanged("CurrentTab");
				}
                // The reopen parameter is stashed on every set, even when the value is unchanged.
                if (currentTab != null && settingsVM != null)
                    settingsVM.StashReopenParameter();
			}
		}
        /// <summary>
        /// If the device is not yet current, the hint is only stored for the next BrowseChanged.
        /// Otherwise it is applied now: EvaluateTabHint picks the tab through the field, the old
        /// value is put back, and assigning through the setter makes the hide and show steps run.
        /// </summary>
        public void SetTabHint(string tabHint, bool alreadyCurrentDevice)
        {
            this.tabHint = tabHint;
            if (alreadyCurrentDevice)
            {
                TabViewModel oldTab = this.currentTab;
                EvaluateTabHint();
                TabViewModel newTab = this.currentTab;
                this.currentTab = oldTab;
                CurrentTab = newTab;
            }
        }
        /// <summary>
        /// Produces a hint string that EvaluateTabHint turns back into the same tab: a fixed name
        /// for a singleton tab, the URI key for a line-in tab, and null for Basic, for no tab, or
        /// when nothing matches. Each comparison reads a lazy property, so it can create that tab.
        /// </summary>
        public string GetReopenTabHint()
        {
            if (currentTab == null || currentTab == Basic)
                return null;
            if (currentTab == EQ)
                return "EQ";
            else if (currentTab == SubEQ)
                return "SubEQ";
            else if (currentTab == TVSetup)
                return "TVSetup";
            else if (currentTab == TVDialog)
                return "TVDialog";
            else if (currentTab == SurroundEQ)
                return "SurroundEQ";
            else if (lineInTabs != null)
            {
                // This is an extremely expensive linear search for something we easily knew locally.
                BrowseBuiltTabViewModel tab = currentTab as BrowseBuiltTabViewModel;
                foreach (KeyValuePair<string, BrowseBuiltTabViewModel> entry in lineInTabs)
                {
                    if (entry.Value == tab)
                    {
                        return entry.Key;
                    }
                }
                return null;
            }
            return null;
        }
    }

}
