/*
 * Adds a validity flag to a wizard component; only subclasses can change it, and a change
 * notification is raised only when the value actually flips.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    public class WizardComponentWithValidation : WizardComponent
    {
        private bool isValid;

        public bool IsValid
        {
            get
            {
                return isValid;
            }

            protected set
            {
                if (isValid != value)
                {
                    isValid = value;
                    OnPropertyChanged("IsValid");
                }
            }
        }
    }
}
