using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// The music service wizard (sign in, link code, nickname). The promoted service, link code
    /// and nickname states have pages of their own; the others come from the engine's components.
    /// isOptionSet: the wizard was started from the service's own menu, so the promoted service
    /// page can offer to take the service off that menu.
    /// </summary>
    public class MusicServiceWizardViewModel : AbstractWizardViewModel<SCIMusicServiceWizard>
    {
        private readonly bool isOptionSet;

        public MusicServiceWizardViewModel(SCIMusicServiceWizard wizard, bool isOptionSet)
            : base(new WizardComponentsEventSink<SCIMusicServiceWizard>(wizard))
        {
            this.isOptionSet = isOptionSet;
        }

        protected override void SwitchToState(int stateId, SCIWizard.StateTransitionType direction)
        {
            SCIMusicServiceWizard wizard = WizardEventSink.Sender;
            if (stateId == SCIWizard.STATE_COMPLETE)
            {
                Complete();
                return;
            }

            switch ((SCIMusicServiceWizard.MusicServiceWizardState)stateId)
            {
                case SCIMusicServiceWizard.MusicServiceWizardState.STATE_MUSICSERVICE_PROMOTED_INTRO:
                    if (isOptionSet)
                    {
                        CurrentPage = new MusicServiceWizardPromotedServicePageItem(wizard) { ResourceFinder = ResourceFinder };
                        return;
                    }
                    break;
                case SCIMusicServiceWizard.MusicServiceWizardState.STATE_MUSICSERVICE_LINK_CODE:
                    CurrentPage = new MusicServiceWizardLinkCodePageItem
                    {
                        BodyTitle = wizard.getRecommendedTitle(),
                        BodyText = wizard.getRecommendedPresentationText(sclib.SC_STRID_PRESENTATION_BODY),
                        IsValid = true
                    };
                    return;
                case SCIMusicServiceWizard.MusicServiceWizardState.STATE_MUSICSERVICE_SET_NICKNAME:
                    CurrentPage = new MusicServiceWizardSetNicknamePage(wizard);
                    return;
            }

            CurrentPage = WizardComponentPageItem.fromSCIWizard(wizard, ResourceFinder);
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
