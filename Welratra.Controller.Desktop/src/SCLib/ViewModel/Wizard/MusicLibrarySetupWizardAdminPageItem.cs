/*
 * Admin page of the music library setup that turns two yes/no choices into the sub-wizard's
 * DoSetupFirewall and DoSetupSleep flags, with each setter writing through immediately.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    internal class MusicLibrarySetupWizardAdminPageItem : BodyTextAndTitlePageItem 
    {
        private bool isAdminFirewallYes;
        private bool isAdminSleepYes;
        private MusicLibrarySetupSubWizard wizard;

        /// <summary>
        /// Both wizard flags are reset to false to match this page's unchecked defaults. This is
        /// needed because the setters below write to the wizard only when a value changes.
        /// </summary>
        public MusicLibrarySetupWizardAdminPageItem(MusicLibrarySetupSubWizard wizard)
        {
            this.wizard = wizard;
            wizard.DoSetupFirewall = false;
            wizard.DoSetupSleep = false;
        }

        #region Properties

        public bool IsAdminFirewallYes
        {
            get { return isAdminFirewallYes; }
            set
            {
                if (isAdminFirewallYes != value)
                {
                    this.isAdminFirewallYes = value;
                    this.wizard.DoSetupFirewall = value;
                    OnPropertyChanged("IsAdminFirewallYes");
                }
            }
        }

        public bool IsAdminSleepYes
        {
            get { return isAdminSleepYes; }
            set
            {
                if (isAdminSleepYes != value)
                {
                    this.isAdminSleepYes = value;
                    this.wizard.DoSetupSleep = value;
                    OnPropertyChanged("IsAdminSleepYes");
                }
            }
        }

        #endregion
    }
}
