using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// The online update wizard. Its pages come from the engine's components, save the download of
    /// the controller's own update: while the self update sub-wizard downloads the installer, the
    /// page is the download progress bar, which moves the wizard on when the download ends.
    /// </summary>
    public class OnlineUpdateWizardViewModel : AbstractWizardViewModel<SCIOnlineUpdateWizard>
    {
        /// <summary>
        /// The self update sub-wizard's state while it downloads (its UpdateStartedState).
        /// </summary>
        private const int SelfUpdateDownloadState = 4098;

        public OnlineUpdateWizardViewModel(SCIOnlineUpdateWizard wizard)
            : base(new WizardComponentsEventSink<SCIOnlineUpdateWizard>(wizard))
        {
        }

        protected override void SwitchToState(int stateId, SCIWizard.StateTransitionType direction)
        {
            if (stateId == SCIWizard.STATE_COMPLETE)
            {
                Complete();
                return;
            }

            SelfOnlineUpdateSubWizard subWizard = SelfOnlineUpdateSubWizard.CurrentSubWizard;
            if (subWizard != null && stateId == SelfUpdateDownloadState)
            {
                subWizard.WizardViewModel = this;
                CurrentPage = new DownloadProgressBarPageItem(this, subWizard, ResourceFinder);
            }
            else
            {
                CurrentPage = WizardComponentPageItem.fromSCIWizard(WizardEventSink.Sender, ResourceFinder);
            }
        }

        public override HouseholdState MinimumRequiredHouseholdState
        {
            get { return HouseholdState.NoEstablishedHousehold; }
        }

        public override bool CanRunWithoutNetwork
        {
            get { return false; }
        }
    }
}
