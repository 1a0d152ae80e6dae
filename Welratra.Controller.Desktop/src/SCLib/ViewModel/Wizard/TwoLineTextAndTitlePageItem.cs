/*
 * A bindable page made of three strings (a title, a first line of body text and the wizard's
 * instructions), each raising a change notice named after its property.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// A specialization of AbstractWizardPageItem, for wizard pages that consist of a title, one
    /// line of text and the wizard's instructions.
    /// </summary>
    public class TwoLineTextAndTitlePageItem : AbstractWizardPageItem
    {
        private string bodyTitle;
        private string bodyText1;
        private string wizardInstructions;

        public string BodyTitle
        {
            get { return bodyTitle; }
            set
            {
                // Setting the same value raises no notice, so a repeated set does not make
                // bindings refresh. The other two properties behave the same way.
                if (bodyTitle != value)
                {
                    bodyTitle = value;
                    OnPropertyChanged("BodyTitle");
                }
            }
        }

        public string BodyText1
        {
            get { return bodyText1; }
            set
            {
                if (bodyText1 != value)
                {
                    bodyText1 = value;
                    OnPropertyChanged("BodyText1");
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
