/*
 * Component holding a page title as a bindable string, raising PropertyChanged only when the text
 * actually changes.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    public class WizardTitleComponent : WizardComponent
    {
        private string title;
        public string Title
        {
            get { return title; }
            set { if (title != value) { title = value; OnPropertyChanged("Title"); } }
        }

        public WizardTitleComponent()
        {

        }
    }
}
