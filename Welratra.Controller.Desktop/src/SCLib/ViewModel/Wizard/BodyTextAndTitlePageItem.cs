/*
 * Holds the title, body text and wizard instructions of a page, for the view to bind to. Each
 * setter stores the new string and raises PropertyChanged with the property's name only when it
 * differs from the current one, so assigning the same text again leaves bound views untouched.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// A specialization of AbstractWizardPageItem, for wizard pages that consist of a title, a body
    /// text and the wizard's instructions.
    /// </summary>
    public class BodyTextAndTitlePageItem : AbstractWizardPageItem
    {
        private string bodyTitle;
        private string bodyText;
        private string wizardInstructions;

        public string BodyTitle
        {
            get { return bodyTitle; }
            set
            {
                // Strings are compared by value, and null and an empty string count as different,
                // so changing one to the other still raises the event.
                if (bodyTitle != value)
                {
                    bodyTitle = value;
                    OnPropertyChanged("BodyTitle");
                }
            }
        }

        public string BodyText
        {
            get { return bodyText; }
            set
            {
                if (bodyText != value)
                {
                    bodyText = value;
                    OnPropertyChanged("BodyText");
                }
            }
        }

        public string WizardInstructions
        {
            get { return wizardInstructions; }
            set
            {
                if (wizardInstructions != value)
                {
                    wizardInstructions = value;
                    OnPropertyChanged("WizardInstructions");
                }
            }
        }
    }
}
