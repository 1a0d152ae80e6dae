namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.SCLib.Interop;

    /// <summary>
    /// Event sink (handler) for the submit diagnostics wizard transitions changed and state changed events.
    /// </summary>
    class SubmitDiagnosticsWizardEventSink : WizardEventSink<SCISubmitDiagsWizard>
    {
        /// <summary>
        /// Passes the wizard and the two event identifiers to the base class.
        /// </summary>
        public SubmitDiagnosticsWizardEventSink(SCISubmitDiagsWizard sender)
            : base(sender, sclib.ONTRANSITIONSCHANGED_EVENT, sclib.SCISUBMITDIAGSWIZARD_ONSTATECHANGED_EVENT, null)
        {
            // Everything we do is handled in the base class.
        }
    }
}
