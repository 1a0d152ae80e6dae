using System;
using System.Windows;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    // A WizardComponentPageItem has a WizardComponentContainer which has WizardComponents.

    // Data holders:
    // Main Client has title, next button, previous button, cancel button.

    // Wizard has both of those too.

    // Each State of the Wizard can have a WizardComponentPageItem, with a WizardComponentContainer, and its WizardComponent's.

    internal class AnonymousWizardViewModel : WizardComponentViewModel
    {
        public AnonymousWizardViewModel( SCIWizard wizard ) : base( new AnonymousWizardEventSink(wizard) )
        {
        }

        /// <summary>
        /// Unlike the base class, this builds pages directly from the engine's components.
        /// SwitchToState is never used.
        /// </summary>
        protected override void StateChanged_Event(object sender, WizardStateTransitionEventArgs e)
        {
            if ((WizardEventSink == null ||
                WizardEventSink.Sender == null))
            {
                throw new InvalidOperationException("Wizard event sink not available on state changed event.");
            }

            if( e.State == SCIWizard.STATE_COMPLETE )
            {
                // Reaching STATE_COMPLETE triggers the cleanup at once. STATE_INIT and states
                // without UI keep the current page.
                Complete();
            }
            else if( e.State != SCIWizard.STATE_INIT && 
                WizardEventSink.Sender.isPresentationRecommended() )
            {
                CurrentPage = createPageItemFromCurrentWizardComponents();
                UpdateButtonStates();
            }
        }

        protected override void SwitchToState( int stateId, SCIWizard.StateTransitionType direction )
        {
            // Not reached, because StateChanged_Event is overridden and does not call it.
            throw new NotSupportedException();
        }


        public override HouseholdState MinimumRequiredHouseholdState
        {
            // The lowest household requirement, but a network is always required.
            get { return HouseholdState.NoEstablishedHousehold; }
        }

        public override bool CanRunWithoutNetwork
        {
            get { return false; }
        }
    }
}
