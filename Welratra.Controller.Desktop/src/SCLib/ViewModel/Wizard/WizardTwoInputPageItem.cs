using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// A page that offers two choices (yes and no) under up to four lines of text. The choice is
    /// the wizard's selection: the first input for yes, the second for no.
    /// </summary>
    public class WizardTwoInputPageItem : BodyTextAndTitlePageItem
    {
        private readonly SCIWizard wizard;
        private string bodyText2;
        private string bodyText3;
        private string bodyText4;
        private string chooseYes;
        private string chooseNo;
        private bool isYes;

        public WizardTwoInputPageItem(SCIWizard wizard)
        {
            this.wizard = wizard;
            IsYes = true;
        }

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

        public string BodyText4
        {
            get { return bodyText4; }
            set { if (bodyText4 != value) { bodyText4 = value; OnPropertyChanged("BodyText4"); } }
        }

        public string ChooseYes
        {
            get { return chooseYes; }
            set { if (chooseYes != value) { chooseYes = value; OnPropertyChanged("ChooseYes"); } }
        }

        public string ChooseNo
        {
            get { return chooseNo; }
            set { if (chooseNo != value) { chooseNo = value; OnPropertyChanged("ChooseNo"); } }
        }

        /// <summary>
        /// Each set tells the engine the choice, so it stands when the wizard moves on.
        /// </summary>
        public bool IsYes
        {
            get { return isYes; }
            set
            {
                isYes = value;
                wizard.setSelection(value ? SCIWizard.WizInputSelection.WIZ_INPUT_1 : SCIWizard.WizInputSelection.WIZ_INPUT_2);
                OnPropertyChanged("IsYes");
                OnPropertyChanged("IsNo");
            }
        }

        public bool IsNo
        {
            get { return !IsYes; }
            set { IsYes = !value; }
        }
    }
}
