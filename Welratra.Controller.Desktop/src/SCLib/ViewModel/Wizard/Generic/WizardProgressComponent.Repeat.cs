/*
 * Exposes one integer progress value for a wizard step. It starts at zero, is not range-checked,
 * and notifies only when the value changes.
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
