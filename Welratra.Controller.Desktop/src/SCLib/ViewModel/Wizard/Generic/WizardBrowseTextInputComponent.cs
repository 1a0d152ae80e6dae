namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    /// <summary>
    /// A text field with a browse button beside it (the wizard window's BrowseForShare command).
    /// The browse result is written into InputText, which reaches the engine's string input.
    /// </summary>
    public class WizardBrowseTextInputComponent : WizardSecureTextInputComponent
    {
        public string InputText
        {
            get { return SecureInputText; }
            set { SecureInputText = value; }
        }
    }
}
