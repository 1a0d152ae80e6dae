namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// A title and body page (up to three lines) that shows a busy indicator while the engine works
    /// on a state that has no page of its own.
    /// </summary>
    public class BusyableBodyTextAndTitlePageItem : BodyTextAndTitlePageItem
    {
        private bool isBusy;
        private string bodyText2;
        private string bodyText3;

        public string BodyText2
        {
            get { return bodyText2; }
            set { if (bodyText2 != value) { bodyText2 = value; OnPropertyChanged("BodyText2"); } }
        }

        public string BodyText3
        {
            get { return bodyText3; }
            set { if (bodyText3 != value) { bodyText3 = value; OnPropertyChanged("BodyText3"); } }
        }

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
