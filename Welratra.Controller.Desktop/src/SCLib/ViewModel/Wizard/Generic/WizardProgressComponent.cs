/*
 * Holds an integer progress value for a wizard step, starting at zero, and notifies bindings only
 * when a different value is assigned.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    class WizardProgressComponent : WizardComponent
    {
        private int progressValue = 0;

        public int ProgressValue
        {
            get
            {
                return progressValue;
            }
            set
            {
                if (progressValue != value)
                {
                    progressValue = value;
                    OnPropertyChanged("ProgressValue");
                }
            }
        }
    }
}
