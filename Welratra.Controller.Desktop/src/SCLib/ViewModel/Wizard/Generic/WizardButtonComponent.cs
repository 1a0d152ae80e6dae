/*
 * Models one button of a generic wizard page. The constructor fixes the button's input selection,
 * builds a ButtonInputCommand for that wizard and input, and makes the button start as a tab stop.
 */
using System.Windows.Input;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    /// <summary>
    /// A button of a generic wizard page: it picks its input and moves the wizard on.
    /// </summary>
    public class WizardButtonComponent : WizardComponent
    {
        private string text;
        private string imageKey;

        public WizardButtonComponent(SCIWizard wizard, SCIWizard.WizInputSelection input)
        {
            Input = input;
            Command = new ButtonInputCommand(wizard, input);
            IsTabStop = true;
        }

        public SCIWizard.WizInputSelection Input { get; private set; }

        public ICommand Command { get; private set; }

        /// <summary>
        /// Unlike Text and ImageKey, changing this raises no PropertyChanged.
        /// </summary>
        public bool IsSecondary { get; set; }

        public string Text
        {
            get { return text; }
            set { if (text != value) { text = value; OnPropertyChanged("Text"); } }
        }

        public string ImageKey
        {
            get { return imageKey; }
            set { if (imageKey != value) { imageKey = value; OnPropertyChanged("ImageKey"); } }
        }
    }
}
