namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;
    using System.Collections.ObjectModel;

    using Welratra.SCLib.Interop;

    using Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu;

    /// <summary>
    /// A settings page whose tabs come from the items of one browse level: each item that
    /// TabForBrowseItem maps to a tab becomes a tab, in item order.
    /// </summary>
    public abstract class TabbedSettingsContainerViewModel : SettingsContainerViewModel
    {
        private SCIBrowseStackManager browseStack;
        private BrowseDataSourceEventSink dataSourceSink;
        private ObservableCollection<TabViewModel> tabs;
        private TabViewModel selectedTab;

        protected TabbedSettingsContainerViewModel(SettingsViewModel settingsVM)
            : base(settingsVM)
        {
        }

        /// <summary>
        /// The browse level whose items give the tabs.
        /// </summary>
        protected abstract SCFixedSCUriID BaseBrowseId { get; }

        /// <summary>
        /// The tab for a browse item, updated from it; null when the item has no tab.
        /// </summary>
        protected abstract TabViewModel TabForBrowseItem(SCIBrowseItem bi);

        public override string BaseBrowseSCUri
        {
            get { return sclib.SCLibGetFixedSCUri(BaseBrowseId); }
        }

        public ObservableCollection<TabViewModel> Tabs
        {
            get
            {
                if (tabs == null)
                {
                    tabs = new ObservableCollection<TabViewModel>();
                }
                return tabs;
            }
        }

        /// <summary>
        /// The tab shown; the one hidden gives back what it pushed on the browse stack.
        /// </summary>
        public TabViewModel SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (selectedTab != value)
                {
                    if (selectedTab != null)
                    {
                        selectedTab.OnTabHidden();
                    }
                    selectedTab = value;
                    // Before OnInitialized has created the stack, the tab is only recorded and not
                    // shown.
                    if (selectedTab != null && browseStack != null)
                    {
                        // Each tab starts from the base level, whatever the previous tab browsed
                        // into.
                        BrowseStackHelper.PopStackToSCUri(browseStack, BaseBrowseSCUri);
                        selectedTab.OnTabShown(browseStack);
                    }
                    OnPropertyChanged("SelectedTab");
                }
            }
        }

        protected override void OnInitialized()
        {
            // Re-initializing first drops the handler from the old data source, so BrowseChanged
            // never runs for two sources at once.
            if (dataSourceSink != null)
            {
                dataSourceSink.BrowseChanged.Event -= BrowseChanged;
                dataSourceSink = null;
            }
            browseStack = Household.createBrowseStackWithRoot(BaseBrowseSCUri);
            SCIBrowseDataSource dataSource = browseStack.getTopDataSource();
            dataSourceSink = new BrowseDataSourceEventSink(dataSource);
            dataSourceSink.BrowseChanged.Event += BrowseChanged;
            // The handler is run once by hand with the current item count, so the tabs exist
            // before any change is reported.
            BrowseChanged(this, new BrowseDataSourceEventArgs { NumberOfItems = dataSource.getNumItems(), Sender = dataSource });
        }

        private void BrowseChanged(object sender, BrowseDataSourceEventArgs e)
        {
            if (e.Sender == null)
            {
                throw new InvalidOperationException("No sender on the browse changed event.");
            }
            // The shown tab is kept when it is still among the rebuilt tabs; otherwise the first
            // tab is chosen, or null when there are none.
            TabViewModel shown = selectedTab;
            Tabs.Clear();
            for (uint i = 0; i < e.NumberOfItems; ++i)
            {
                TabViewModel tab = TabForBrowseItem(e.Sender.getItemAtIndex(i));
                // Several items may map to the same tab instance; it is added once.
                if (tab != null && !Tabs.Contains(tab))
                {
                    Tabs.Add(tab);
                }
            }
            // Clearing the field first makes the setter see a change even when the same tab is
            // chosen again. That tab is then shown again on a freshly popped stack, without
            // OnTabHidden being called.
            selectedTab = null;
            SelectedTab = (shown != null && Tabs.Contains(shown)) ? shown : (Tabs.Count > 0 ? Tabs[0] : null);
        }

        public override void Invalidate()
        {
            if (dataSourceSink != null)
            {
                dataSourceSink.BrowseChanged.Event -= BrowseChanged;
                dataSourceSink = null;
            }
            foreach (TabViewModel tab in Tabs)
            {
                tab.Invalidate();
            }
            Tabs.Clear();
            // The field is cleared directly, so the setter's OnTabHidden and stack pop do not run
            // on a view model being torn down.
            selectedTab = null;
            browseStack = null;
            base.Invalidate();
        }
    }
}
