/*
 * Binds the generic wizard event sink to a soundbar wizard, giving only the state-changed event
 * constant and null elsewhere.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.SCLib.Interop;

    public class SoundbarWizardEventSink : WizardEventSink<SCISoundbarWizard>
    {
        public SoundbarWizardEventSink(SCISoundbarWizard sender) : base(sender, null, sclib.SCISOUNDBARWIZARD_ONSTATECHANGED_EVENT, null)
        {
        }
    }
}
