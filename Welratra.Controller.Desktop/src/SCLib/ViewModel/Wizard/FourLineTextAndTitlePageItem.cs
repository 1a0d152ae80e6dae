using System.Windows;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// A specialization of AbstractWizardPageItem, for wizard pages that consist of four lines of text and a title.
    /// </summary>
    class FourLineTextAndTitlePageItem : AbstractWizardPageItem
    {
        private string bodyTitle;
        /// <summary>
        /// Page heading shown above the four body lines; null leaves the bound text empty.
        /// </summary>
        public string BodyTitle 
        {
            get
            {
                return bodyTitle;
            }

            set 
            {
                // Equal values return without raising PropertyChanged, so rebinding the same title
                // causes no redundant UI refresh; null compares equal to null here.
                if (bodyTitle != value)
                {
                    bodyTitle = value;
                    OnPropertyChanged("BodyTitle");
                }
            }
        }

        /// <summary>
        /// Defaults to Visibility.Visible, the first enum member, so the title shows unless a page
        /// hides it.
        /// </summary>
        private Visibility bodyTitleVisibility;
        public Visibility BodyTitleVisibility
        {
            get
            {
                return bodyTitleVisibility;
            }

            set 
            {
                // Enum comparison by value; setting the current visibility again raises no
                // notification.
                if(bodyTitleVisibility != value)
                {
                    bodyTitleVisibility = value;
                    OnPropertyChanged("BodyTitleVisibility");
                }
            }
        }

        private string bodyText1;
        /// <summary>
        /// Get or set the text for line 1 of the page content.
        /// </summary>
        public string BodyText1 
        {
            get
            {
                return bodyText1;
            }

            set 
            {
                // The same change guard as the other lines: only a real change of text notifies
                // the view.
                if (bodyText1 != value)
                {
                    bodyText1 = value;
                    OnPropertyChanged("BodyText1");
                }
            }
        }

        private string bodyText2;
        /// <summary>
        /// Get or set the text for line 2 of the page content.
        /// </summary>
        public string BodyText2 
        {
            get
            {
                return bodyText2;
            }

            set 
            {
                if (bodyText2 != value)
                {
                    bodyText2 = value;
                    OnPropertyChanged("BodyText2");
                }
            }
        }

        private string bodyText3;
        /// <summary>
        /// Get or set the text for line 3 of the page content.
        /// </summary>
        public string BodyText3
        {
            get
            {
                return bodyText3;
            }

            set
            {
                if (bodyText3 != value)
                {
                    bodyText3 = value;
                    OnPropertyChanged("BodyText3");
                }
            }
        }

        private string bodyText4;
        /// <summary>
        /// Get or set the text for line 4 of the page content.
        /// </summary>
        public string BodyText4
        {
            get
            {
                return bodyText4;
            }

            set
            {
                if (bodyText4 != value)
                {
                    bodyText4 = value;
                    OnPropertyChanged("BodyText4");
                }
            }
        }

        /// <summary>
        /// Unlike the body lines, this text belongs to the wizard frame rather than the page
        /// content.
        /// </summary>
        private string wizardInstructions;
        /// <summary>
        /// Get or set wizard instructions. This is page text that is
        ///     not part of the body of the wizard page.
        /// </summary>
        public string WizardInstructions
        {
            get
            {
                return wizardInstructions;
            }
            set
            {
                // String equality is by value, so assigning an equal but separate string instance
                // is not a change.
                if(wizardInstructions != value)
                {
                    wizardInstructions = value;
                    OnPropertyChanged("WizardInstructions");
                }
            }
        }
    }
}
