/*
 * Adds nothing to the body text component and differs from it only as a separate type.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    public class WizardBodySelectableTextComponent : WizardBodyTextComponent
    {
    }
}
