/*
 * Link-code page of the music service wizard that adds three more body text lines to the title and
 * body page for the view to bind.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public class MusicServiceWizardLinkCodePageItem : BodyTextAndTitlePageItem 
    {
        # region Properties
        /// <summary>
        /// Each setter stores the text and raises its own change notification only when the new
        /// text differs from the stored one.
        /// </summary>
        public string BodyText2
        {
            get { return bodyText2; }
            set
            {
                if (bodyText2 != value)
                {
                    this.bodyText2 = value;
                    OnPropertyChanged("BodyText2");
                }
            }
        }

        public string BodyText3
        {
            get { return bodyText3; }
            set
            {
                if (bodyText3 != value)
                {
                    this.bodyText3 = value;
                    OnPropertyChanged("BodyText3");
                }
            }
        }

        public string BodyText4
        {
            get { return bodyText4; }
            set
            {
                if (bodyText4 != value)
                {
                    this.bodyText4 = value;
                    OnPropertyChanged("BodyText4");
                }
            }
        }

        private string bodyText2;

        private string bodyText3;

        private string bodyText4;

        #endregion

    }
}
