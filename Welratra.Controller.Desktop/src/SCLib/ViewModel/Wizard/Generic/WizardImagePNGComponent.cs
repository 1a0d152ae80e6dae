/*
 * Image wizard component subtype that adds nothing to its base class.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    class WizardImagePNGComponent : WizardImageComponent
    {
        public WizardImagePNGComponent()
            : base()
        {
        }
    }
}
