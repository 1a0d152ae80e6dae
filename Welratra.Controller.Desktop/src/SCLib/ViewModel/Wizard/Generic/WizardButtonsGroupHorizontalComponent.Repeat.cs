/*
 * A horizontal variant of the button group that adds no members; only its type differs.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    public class WizardButtonsGroupHorizontalComponent : WizardButtonsGroupComponent
    {
    }
}
