/*
 * Connects a plain SCIWizard to the generic wizard event sink, using the library's ids for the
 * transition-control, state-change and state-update events.
 */
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    class AnonymousWizardEventSink : WizardEventSink<SCIWizard>
    {
        public AnonymousWizardEventSink(SCIWizard sender)
            : base(sender, sclib.SCIWIZARD_ONSTATETRANSITIONSENABLED_EVENT,
                sclib.SCIWIZARD_ONSTATECHANGED_EVENT, sclib.SCIWIZARD_ONSTATEUPDATE_EVENT)
        {
        }
    }
}
