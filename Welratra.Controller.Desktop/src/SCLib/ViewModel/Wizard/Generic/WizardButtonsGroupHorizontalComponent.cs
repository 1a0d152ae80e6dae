/*
 * A horizontal variant of the buttons group component that adds no members of its own.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    public class WizardButtonsGroupHorizontalComponent : WizardButtonsGroupComponent
    {
    }
}
