/*
 * Builds the submit diagnostics wizard's pages from the engine's state. Completion calls Complete,
 * the done state gets a DiagnosticsCompletedPageItem, and every other state gets a generic page
 * from the engine's components.
 */
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// The submit diagnostics wizard: an introduction, the submission, then the page that says it
    /// was sent. The other states come from the engine's components.
    /// </summary>
    internal class SubmitDiagnosticsWizardViewModel : AbstractWizardViewModel<SCISubmitDiagsWizard>
    {
        public SubmitDiagnosticsWizardViewModel(SCISubmitDiagsWizard wizard)
            : base(new SubmitDiagnosticsWizardEventSink(wizard))
        {
        }

        protected override void SwitchToState(int stateId, SCIWizard.StateTransitionType direction)
        {
            SCISubmitDiagsWizard wizard = WizardEventSink.Sender;
            // Compared before the done state, so completion ends the wizard without building a
            // page.
            if (stateId == SCIWizard.STATE_COMPLETE)
            {
                Complete();
            }
            else if (stateId == (int)SCISubmitDiagsWizard.SubmitDiagsWizardState.STATE_SUBMITDIAGS_DONE)
            {
                // The title comes from getRecommendedTitle, while the body line and the
                // instructions are presentation strings fetched by ID.
                CurrentPage = new DiagnosticsCompletedPageItem
                {
                    BodyTitle = wizard.getRecommendedTitle(),
                    BodyText1 = wizard.getRecommendedPresentationText((int)SCISubmitDiagsWizard.SubmitDiagsWizStringID.SUBMITD_STRID_BODY),
                    WizardInstructions = wizard.getRecommendedPresentationText((int)SCISubmitDiagsWizard.SubmitDiagsWizStringID.SUBMITD_STRID_BODY_1),
                    IsValid = true
                };
            }
            else
            {
                // Every state other than completion and done is built generically, with
                // ResourceFinder.
                CurrentPage = WizardComponentPageItem.fromSCIWizard(wizard, ResourceFinder);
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
