namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// A title and body page that shows a busy indicator while the engine works on a state that has
    /// no page of its own.
    /// </summary>
    public class BusyableBodyTextAndTitlePageItem : BodyTextAndTitlePageItem
    {
        private bool isBusy;

        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                if (isBusy != value)
                {
                    isBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }
    }
}
