namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.SCLib.Interop;

    /// <summary>
    /// Event sink (handler) for the stereo pair wizard transitions changed and state changed events.
    /// </summary>
    public class StereoPairWizardEventSink : WizardEventSink<SCIStereoPairWizard>
    {
        /// <summary>
        /// Passes the wizard and its transitions-changed and state-changed event identifiers to the
        /// base class.
        /// </summary>
        public StereoPairWizardEventSink(SCIStereoPairWizard sender)
            : base(sender, sclib.SCISTEREOPAIRWIZARD_ONTRANSITIONSCHANGED_EVENT, sclib.SCISTEREOPAIRWIZARD_ONSTATECHANGED_EVENT, null)
        {
            // Everything we do is handled in the base class.
        }
    }
}
