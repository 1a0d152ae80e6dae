using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// Event sink for the wizards whose pages come from the engine's components (setup, music
    /// service, online update): the engine's transitions-enabled, state-changed and state-update
    /// events.
    /// </summary>
    public class WizardComponentsEventSink<TWizard> : WizardEventSink<TWizard>
        where TWizard : SCIWizard
    {
        public WizardComponentsEventSink(TWizard sender)
            : base(sender, sclib.SCIWIZARD_ONSTATETRANSITIONSENABLED_EVENT,
                sclib.SCIWIZARD_ONSTATECHANGED_EVENT, sclib.SCIWIZARD_ONSTATEUPDATE_EVENT)
        {
        }
    }
}
