/*
 * Keeps a device's sound settings page in step with a browse data source and shows it as up to
 * three tabs: EQ, SubEQ and SurroundEQ. Update attaches a BrowseChanged handler to the data source
 * and records its SC URI as the root. Each browse change rebuilds Tabs from the items whose SC URI
 * matches a tab's category, invalidates tabs that dropped out, and picks the current tab. The
 * current tab comes from a one-shot tab hint, or falls back to EQ. Switching tabs hides the old
 * tab, pops the shared browse stack back to the root URI and shows the new one. GetReopenTabHint
 * and SetTabHint use the same three hint strings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.SCLib.Misc;
namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    public class DeviceSettingsSubViewModel : AbstractViewModel<SCIBrowseDataSource>
    {
        private SettingsViewModel settingsVM;
        private SCIHousehold household;
        private SCIBrowseStackManager browseStack;
        private string tabHint;

        /// <summary>
        /// SC URI of the data source passed to Update. PopStackToRoot pops the browse stack back to
        /// it before a tab is shown.
        /// </summary>
        private string baseBrowseSCUri;

        /// <summary>
        /// Sink on the current data source. Update and Invalidate unhook BrowseChanged from the old
        /// sink before dropping it, so an earlier source can't keep driving this view model.
        /// </summary>
        private BrowseDataSourceEventSink dataSourceSink;

        public DeviceSettingsSubViewModel(SCIBrowseStackManager browseStack, SCIHousehold household, SettingsViewModel settingsVM)
        {
            this.browseStack = browseStack;
            this.household = household;
            this.settingsVM = settingsVM;
        }

        private void ContractInvariants()
        {
        }

        public void SetBrowseStack(SCIBrowseStackManager browseStack)
        {
            this.browseStack = browseStack;
        }

        /// <summary>
        /// Only tabs that already exist are passed the new household. Tabs not built yet pick it up
        /// from this.household when their lazy getter constructs them.
        /// </summary>
        public void SetHousehold(SCIHousehold household)
        {
            this.household = household;
            if (this.eq != null)
                this.eq.SetHousehold(household);
            if (this.subEQ != null)
                this.subEQ.SetHousehold(household);
            if (this.surroundEQ != null)
                this.surroundEQ.SetHousehold(household);
        }

        public string BaseBrowseSCUri { get { return this.baseBrowseSCUri; } }

        /// <summary>Updates the payload data of the view model.</summary>
        public override void Update(SCIBrowseDataSource model)
        {
            if (model == null)
                throw new ViewModelStateException();

            // The model is marked invalid while the sink is swapped, so the CurrentTab setter
            // below only hides the old tab and does not pop the stack or show the new one.
            this.IsModelValid = false;
            if (this.dataSourceSink != null)
                this.dataSourceSink.BrowseChanged.Event -= BrowseChanged;
            this.dataSourceSink = new BrowseDataSourceEventSink(model);
            this.dataSourceSink.BrowseChanged.Event += BrowseChanged;
            string newBaseScUri = model.getSCUri();
            // A new root URI means a different device page, so the selection goes back to EQ. When
            // the URI is unchanged, the current tab is kept.
            if (this.baseBrowseSCUri != newBaseScUri)
            {
                this.baseBrowseSCUri = newBaseScUri;
                this.CurrentTab = this.EQ;
                this.OnPropertyChanged("CurrentTab");
            }

            // Only the tabs from the last BrowseChanged get the new top data source. An empty Tabs
            // list leaves this loop with nothing to do.
            foreach (TabViewModel tab in this.Tabs)
            {
                tab.SetTopDataSource(model);
            }
            this.IsModelValid = true;
        }

        public override void Invalidate()
        {
            this.IsModelValid = false;
            // The field is cleared directly rather than through the setter, so OnTabHidden is not
            // called and the browse stack is not popped.
            this.currentTab = null;
            this.OnPropertyChanged("CurrentTab");
            this.ClearTabs();
            if (this.dataSourceSink != null)
                this.dataSourceSink.BrowseChanged.Event -= BrowseChanged;
            this.dataSourceSink = null;
        }

        private void ClearTabs(Func<TabViewModel, bool> test)
        {
            ClearTabs(this.Tabs, test);
        }

        /// <summary>
        /// Walks from the last index down, so RemoveAt(i) never shifts an element that has not been
        /// tested yet. Each removed tab is invalidated before it leaves the list.
        /// </summary>
        private static void ClearTabs(ObservableCollection<TabViewModel> tabs, Func<TabViewModel, bool> test)
        {
            int i = tabs.Count();
            while (i > 0)
            {
                TabViewModel vm = tabs.ElementAt(--i);
                if (test(vm))
                {
                    vm.Invalidate();
                    tabs.RemoveAt(i);
                }
            }
        }

        private void ClearTabs(ObservableCollection<TabViewModel> newTabs)
        {
            ClearTabs(this.Tabs, newTabs);
        }

        private static void ClearTabs(ObservableCollection<TabViewModel> tabs, ObservableCollection<TabViewModel> newTabs)
        {
            ClearTabs(tabs, new HashSet<TabViewModel>(newTabs));
        }

        private void ClearTabs(HashSet<TabViewModel> newTabs)
        {
            ClearTabs(this.Tabs, newTabs);
        }

        /// <summary>
        /// Removes every tab of the list that is not in newTabs. A tab present in both lists stays
        /// alive and keeps its state.
        /// </summary>
        private static void ClearTabs(ObservableCollection<TabViewModel> tabs, HashSet<TabViewModel> newTabs)
        {
            ClearTabs(tabs, delegate(TabViewModel tab) { return !newTabs.Contains(tab); });
        }

        private void ClearTabs()
        {
            this.ClearTabs(delegate(TabViewModel tab) { return true; });
        }

        private ObservableCollection<TabViewModel> tabs;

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
                    this.OnPropertyChanged("Tabs");
                }
            }
        }

        /// <summary>
        /// Rebuilds the tabs from the items of the changed source, keeping their browse order. An
        /// item that matches none of the three categories is skipped, so a source with no matching
        /// items leaves Tabs empty.
        /// </summary>
        public void BrowseChanged(object sender, BrowseDataSourceEventArgs e)
        {
            if (e.Sender == null)
                throw new InvalidOperationException("No sender on the browse changed event.");

            this.IsModelValid = false;
            ObservableCollection<TabViewModel> newTabs = new ObservableCollection<TabViewModel>();
            for (uint i = 0; i < e.NumberOfItems; ++i)
            {
                TabViewModel tabVM = null;

                SCIBrowseItem item = e.Sender.getItemAtIndex(i);
                var scuri = item.getSCUri();
                if (sclib.SCLibMatchesFixedSCUriCategory(scuri, SCFixedSCUriCategory.SCFixedSCUriCategoryEQ))
                {
                    this.EQ.Update(item);
                    tabVM = this.EQ;
                }
                else if (sclib.SCLibMatchesFixedSCUriCategory(scuri, SCFixedSCUriCategory.SCFixedSCUriCategorySubGain))
                {
                    this.SubEQ.Update(item);
                    tabVM = this.SubEQ;
                }
                else if (sclib.SCLibMatchesFixedSCUriCategory(scuri, SCFixedSCUriCategory.SCFixedSCUriCategorySurroundLevel))
                {
                    this.SurroundEQ.Update(item);
                    tabVM = this.SurroundEQ;
                }

                if (tabVM != null)
                {
                    tabVM.SetTopDataSource(e.Sender);

                    newTabs.Add(tabVM);
                }
            }
            // Stale tabs are invalidated against the old list before it is replaced. Tabs that
            // come back in newTabs are the same lazily built objects, so they are kept.
            this.ClearTabs(newTabs);

            // newTabs is always a fresh collection, so the setter raises "Tabs" on every browse
            // change.
            this.Tabs = newTabs;
            if (this.currentTab != null && !newTabs.Contains(this.currentTab))
                this.currentTab = null;
            // A pending hint overrides the kept or cleared tab. EQ is only the fallback when
            // neither a hint nor a surviving tab gives a current tab.
            this.EvaluateTabHint();
            if (this.currentTab == null)
            {
                this.currentTab = this.EQ;
                this.OnPropertyChanged("CurrentTab");
            }
            if (this.settingsVM != null)
                this.settingsVM.StashReopenParameter();

            // The current tab is hidden and shown again even if it did not change. This way it
            // re-reads the stack after the pop to the root URI.
            this.CurrentTab.OnTabHidden();
            this.PopStackToRoot();
            this.CurrentTab.OnTabShown(this.browseStack);
            this.IsModelValid = true;
        }

        /// <summary>
        /// Maps "EQ", "SubEQ" and "SurroundEQ" to their tabs by writing the field directly, so
        /// there is no hide, show or stack pop. Any other string leaves the current tab as it was.
        /// The hint is always cleared, so it is used once.
        /// </summary>
        private void EvaluateTabHint()
        {
            if (this.tabHint != null)
            {
                switch (this.tabHint)
                {
                    case "EQ":
                        this.currentTab = this.EQ;
                        this.OnPropertyChanged("CurrentTab");
                        break;
                    case "SubEQ":
                        this.currentTab = this.SubEQ;
                        this.OnPropertyChanged("CurrentTab");
                        break;
                    case "SurroundEQ":
                        this.currentTab = this.SurroundEQ;
                        this.OnPropertyChanged("CurrentTab");
                        break;
                }
            }
            this.tabHint = null;
        }

        private void PopStackToRoot()
        {
            BrowseStackHelper.PopStackToSCUri(this.browseStack, this.baseBrowseSCUri);
        }

        private EQTabViewModel eq;

        public EQTabViewModel EQ
        {
            get
            {
                if (this.eq == null)
                {
                    this.eq = new EQTabViewModel(this.household);
                }
                return this.eq;
            }
        }

        private SubEQTabViewModel subEQ;

        public SubEQTabViewModel SubEQ
        {
            get
            {
                if (this.subEQ == null)
                {
                    this.subEQ = new SubEQTabViewModel(this.household);
                }
                return this.subEQ;
            }
        }

        private SurroundEQTabViewModel surroundEQ;

        public SurroundEQTabViewModel SurroundEQ
        {
            get
            {
                if (this.surroundEQ == null)
                {
                    this.surroundEQ = new SurroundEQTabViewModel(this.household);
                }
                return this.surroundEQ;
            }
        }

        private TabViewModel currentTab;

        public TabViewModel CurrentTab
        {
            get
            {
                return this.currentTab;
            }
            // The validity is saved and set false while switching, then restored. The new tab is
            // only shown, after the stack is popped to the root, when the model was valid on
            // entry. StashReopenParameter runs whenever a tab is current, even if the value did
            // not change.
            set
            {
                if (this.currentTab != value)
                {
                    bool valid = this.IsModelValid;
                    this.IsModelValid = false;
                    if (this.currentTab != null)
                        this.currentTab.OnTabHidden();
                    this.currentTab = value;
                    if (this.currentTab != null && valid)
                    {
                        this.PopStackToRoot();
                        this.currentTab.OnTabShown(this.browseStack);
                    }
                    this.IsModelValid = valid;
                    this.OnPropertyChanged("CurrentTab");
                }
                if (this.currentTab != null && this.settingsVM != null)
                    this.settingsVM.StashReopenParameter();
            }
        }

        /// <summary>
        /// If this device's page is already showing, the hint is applied now: the field is restored
        /// to the old tab and then set through the setter, so the hide, pop and show run. Otherwise
        /// the hint waits for the next BrowseChanged.
        /// </summary>
        public void SetTabHint(string tabHint, bool alreadyCurrentDevice)
        {
            this.tabHint = tabHint;
            if (alreadyCurrentDevice)
            {
                TabViewModel oldTab = this.currentTab;
                this.EvaluateTabHint();
                TabViewModel newTab = this.currentTab;
                this.currentTab = oldTab;
                this.CurrentTab = newTab;
            }
        }

        /// <summary>
        /// Inverse of EvaluateTabHint. For example, with SubEQ current it returns "SubEQ", which
        /// EvaluateTabHint maps back to SubEQ. Comparing against the properties builds any tab that
        /// does not exist yet.
        /// </summary>
        public string GetReopenTabHint()
        {
            if (this.currentTab == null)
                return null;
            if (this.currentTab == this.EQ)
                return "EQ";
            if (this.currentTab == this.SubEQ)
                return "SubEQ";
            if (this.currentTab == this.SurroundEQ)
                return "SurroundEQ";
            return null;
        }
    }
}
