using System.Windows.Input;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// A page with a button that picks the wizard's first input and moves to the next state.
    /// </summary>
    public class WizardStateInputButton : AbstractWizardPageItem
    {
        private string buttonLabel;

        protected readonly SCIWizard wizard;

        public WizardStateInputButton(SCIWizard wizard)
        {
            this.wizard = wizard;
            ButtonCommand = new ButtonInputCommand(wizard, SCIWizard.WizInputSelection.WIZ_INPUT_1);
        }

        public ICommand ButtonCommand { get; private set; }

        public string ButtonLabel
        {
            get { return buttonLabel; }
            set
            {
                if (buttonLabel != value)
                {
                    buttonLabel = value;
                    OnPropertyChanged("ButtonLabel");
                }
            }
        }
    }
}
