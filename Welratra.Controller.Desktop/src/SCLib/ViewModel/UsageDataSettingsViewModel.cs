/*
 * Supplies the settings container for the usage-data screen, browsing from the fixed Settings
 * location. TabForBrowseItem maps only the usage-data browse item to a single lazily built
 * BasicTabViewModel, refreshing the tab from that item and labelling it with the library's
 * usage-data header text. Every other item yields null. The tab's inclusion list holds the
 * usage-data locations under both advanced settings and settings.
 */
using System.Windows;
using Welratra.SCLib.Interop;

using Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu;
using Welratra.Controller.Desktop.Logging;
using System.Linq.Expressions;
using System.Windows.Controls;


namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class UsageDataSettingsViewModel : TabbedSettingsContainerViewModel
    {
        private SettingsViewModel settingsVM;

        public UsageDataSettingsViewModel(SettingsViewModel settingsVM) :
            base(settingsVM)
        {
            this.settingsVM = settingsVM;
        }

        const SCFixedSCUriID scuriBaseBrowse = SCFixedSCUriID.SC_FIXEDSCURI_Settings;
        protected override SCFixedSCUriID BaseBrowseId
        {
            get { return scuriBaseBrowse; }
        }

        protected override SettingsMenu.TabViewModel TabForBrowseItem(SCIBrowseItem bi)
        {
            if (sclib.SCLibMatchesFixedSCUri(bi.getSCUri(), SCFixedSCUriID.SC_FIXEDSCURI_Settings_UsageData, false))
            {
                this.UsageData.Update(bi);

                this.UsageData.FixedLabel = Welratra.Controller.Desktop.SCLib.Listener.Singleton.Library.Library.getRecommendedText(SCILibrary.SC_STRID_HDR_USAGE_DATA);
                return this.UsageData;
            }
            
            return null;
        }

        private BasicTabViewModel usageData;
        public BasicTabViewModel UsageData
        {
            get
            {
                if (usageData == null)
                {
                    usageData = new BasicTabViewModel();
                    usageData.InclusionList.Add(sclib.SCLibGetFixedSCUri(SCFixedSCUriID.SC_FIXEDSCURI_AdvancedSettings_UsageData));
                    usageData.InclusionList.Add(sclib.SCLibGetFixedSCUri(SCFixedSCUriID.SC_FIXEDSCURI_Settings_UsageData));
                }
                return usageData;
            }
        }

        /// <summary>
        /// Always exposes the usage-data tab; assignments are ignored because there is only one
        /// tab.
        /// </summary>
        public TabViewModel CurrentTab
        {
            get { return this.UsageData; }
            set
            {
            }
        }

        /// <summary>
        /// Every refresh request goes straight to the base Initialize, with no check first.
        /// </summary>
        protected override void ForceRefreshIfNeeded()
        {
            Initialize();
        }
    }
}
