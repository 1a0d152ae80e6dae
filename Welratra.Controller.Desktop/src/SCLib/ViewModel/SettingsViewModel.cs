namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System.Windows;

    using Welratra.SCLib.Interop;

    using Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary;
    using Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu;

    /// <summary>
    /// Settings view model of the household. The household view model creates it on first read and
    /// keeps it bound to the household it is bound to. It holds the settings pages (rooms, system
    /// settings with date and time and the music library, usage data); the settings window shows
    /// them and is its ResourceFinder.
    /// </summary>
    public class SettingsViewModel : AbstractViewModel<SCIHousehold>
    {
        /// <summary>
        /// The page names the settings command takes.
        /// </summary>
        public const string ZonePlayerSettingsPage = "ZonePlayerSettings";
        public const string SystemSettingsPage = "SystemSettings";
        public const string UsageDataSettingsPage = "UsageDataSettings";

        private DeviceSettingsViewModel zonePlayerSettings;
        private SystemSettingsViewModel systemSettings;
        private UsageDataSettingsViewModel usageDataSettings;
        private MusicLibraryManagementViewModel musicLibrary;

        public SCIHousehold Household { get; private set; }

        /// <summary>
        /// Where the settings view models look up their strings: the settings window while open.
        /// </summary>
        public FrameworkElement ResourceFinder { get; set; }

        /// <summary>
        /// The page and its reopen parameter as the user last left them, for the next opening.
        /// </summary>
        public string ReopenPage { get; private set; }
        public string ReopenParameter { get; private set; }

        public DeviceSettingsViewModel ZonePlayerSettings
        {
            get
            {
                if (zonePlayerSettings == null)
                {
                    zonePlayerSettings = new DeviceSettingsViewModel(this);
                    zonePlayerSettings.RootSCUri = SCFixedSCUriID.SC_FIXEDSCURI_Settings_ZonePlayers;
                    zonePlayerSettings.Update(Household);
                }
                return zonePlayerSettings;
            }
        }

        public SystemSettingsViewModel SystemSettings
        {
            get
            {
                if (systemSettings == null)
                {
                    systemSettings = new SystemSettingsViewModel(this);
                    systemSettings.Update(Household);
                }
                return systemSettings;
            }
        }

        public UsageDataSettingsViewModel UsageDataSettings
        {
            get
            {
                if (usageDataSettings == null)
                {
                    usageDataSettings = new UsageDataSettingsViewModel(this);
                    usageDataSettings.Update(Household);
                }
                return usageDataSettings;
            }
        }

        public MusicLibraryManagementViewModel MusicLibrary
        {
            get
            {
                if (musicLibrary == null)
                {
                    musicLibrary = new MusicLibraryManagementViewModel();
                    musicLibrary.Update(Household);
                }
                return musicLibrary;
            }
        }

        /// <summary>
        /// Shows the named page; with no name, the page last left open. The rooms page takes
        /// "hint~deviceId" (or a device id) to open a room at a tab.
        /// </summary>
        public void Open(string page, string parameter)
        {
            if (string.IsNullOrEmpty(page))
            {
                page = ReopenPage ?? ZonePlayerSettingsPage;
                parameter = ReopenParameter;
            }
            if (page == SystemSettingsPage)
            {
                SystemSettings.TabSelected = true;
            }
            else if (page == UsageDataSettingsPage)
            {
                UsageDataSettings.TabSelected = true;
            }
            else
            {
                ZonePlayerSettings.TabSelected = true;
                if (!string.IsNullOrEmpty(parameter) && Household != null)
                {
                    int split = parameter.IndexOf('~');
                    ZonePlayerSettings.SetDesiredDevice(split < 0 ? parameter : parameter.Substring(split + 1),
                        split < 0 ? null : parameter.Substring(0, split));
                }
            }
        }

        /// <summary>
        /// Records the page shown and where it stands, so the settings open there again.
        /// </summary>
        public void StashReopenParameter()
        {
            if (zonePlayerSettings != null && zonePlayerSettings.TabSelected)
            {
                ReopenPage = ZonePlayerSettingsPage;
                ReopenParameter = zonePlayerSettings.GetReopenParameter();
            }
            else if (systemSettings != null && systemSettings.TabSelected)
            {
                ReopenPage = SystemSettingsPage;
                ReopenParameter = null;
            }
            else if (usageDataSettings != null && usageDataSettings.TabSelected)
            {
                ReopenPage = UsageDataSettingsPage;
                ReopenParameter = null;
            }
        }

        public override void Update(SCIHousehold model)
        {
            this.Household = model;
            if (zonePlayerSettings != null)
            {
                zonePlayerSettings.Update(model);
            }
            if (systemSettings != null)
            {
                systemSettings.Update(model);
            }
            if (usageDataSettings != null)
            {
                usageDataSettings.Update(model);
            }
            if (musicLibrary != null)
            {
                musicLibrary.Update(model);
            }
            this.IsModelValid = (model != null);
        }

        public override void Invalidate()
        {
            this.IsModelValid = false;
            this.Household = null;
            if (zonePlayerSettings != null)
            {
                zonePlayerSettings.Invalidate();
            }
            if (systemSettings != null)
            {
                systemSettings.Invalidate();
            }
            if (usageDataSettings != null)
            {
                usageDataSettings.Invalidate();
            }
            if (musicLibrary != null)
            {
                musicLibrary.Invalidate();
            }
        }
    }

    /// <summary>
    /// The system settings page: its tabs are the date and time settings, the music library
    /// settings and the advanced settings of the settings root.
    /// </summary>
    public class SystemSettingsViewModel : TabbedSettingsContainerViewModel
    {
        private BasicTabViewModel dateAndTime;
        private AdvancedLibrarySettingsTabViewModel musicLibrary;
        private BasicTabViewModel advanced;

        public SystemSettingsViewModel(SettingsViewModel settingsVM)
            : base(settingsVM)
        {
        }

        protected override SCFixedSCUriID BaseBrowseId
        {
            get { return SCFixedSCUriID.SC_FIXEDSCURI_Settings; }
        }

        public BasicTabViewModel DateAndTime
        {
            get
            {
                if (dateAndTime == null)
                {
                    dateAndTime = new BasicTabViewModel();
                }
                return dateAndTime;
            }
        }

        public BasicTabViewModel MusicLibrary
        {
            get
            {
                if (musicLibrary == null)
                {
                    musicLibrary = new AdvancedLibrarySettingsTabViewModel();
                }
                return musicLibrary;
            }
        }

        public BasicTabViewModel Advanced
        {
            get
            {
                if (advanced == null)
                {
                    advanced = new BasicTabViewModel();
                }
                return advanced;
            }
        }

        protected override TabViewModel TabForBrowseItem(SCIBrowseItem bi)
        {
            string scuri = bi.getSCUri();
            BasicTabViewModel tab = null;
            if (sclib.SCLibMatchesFixedSCUri(scuri, SCFixedSCUriID.SC_FIXEDSCURI_Settings_DateAndTime, false))
            {
                tab = DateAndTime;
            }
            else if (sclib.SCLibMatchesFixedSCUri(scuri, SCFixedSCUriID.SC_FIXEDSCURI_Settings_MusicLibraryManagement, false)
                || sclib.SCLibMatchesFixedSCUri(scuri, SCFixedSCUriID.SC_FIXEDSCURI_Settings_MusicShares, false))
            {
                tab = MusicLibrary;
            }
            else if (sclib.SCLibMatchesFixedSCUri(scuri, SCFixedSCUriID.SC_FIXEDSCURI_Settings_Advanced, false))
            {
                tab = Advanced;
            }
            if (tab != null)
            {
                tab.Update(bi);
            }
            return tab;
        }
    }
}
