/*
 * Holds one image key for a wizard image. The setter notifies only when the new key differs from
 * the stored one, null included.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    class WizardImagePNGComponent : WizardComponent
    {
        private string imageKey = null;
        public string ImageKey
        {
            get
            {
                return imageKey;
            }
            set
            {
                if (imageKey != value)
                {
                    imageKey = value;
                    OnPropertyChanged("ImageKey");
                }
            }
        }
    }
}
