/*
 * View-model page that adds a bindable busy flag to the title and body text page; its setter
 * notifies only when the value changes.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    internal class MusicLibraryAddingSharePageItem : BodyTextAndTitlePageItem 
    {
        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                if (isBusy != value)
                {
                    this.isBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }

        private bool isBusy;
    }
}
