namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    /// <summary>
    /// Adds no members and behaves exactly as WizardBodyTextComponent.
    /// </summary>
    public class WizardSpeechBubbleComponent : WizardBodyTextComponent
    {
    }
}
