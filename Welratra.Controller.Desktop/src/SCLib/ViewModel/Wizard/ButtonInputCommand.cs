/*
 * Wraps one wizard input choice as an always-enabled WPF command. Executing it records the choice
 * on the wizard and then advances the wizard's state; the command parameter is ignored.
 */
using System.Windows.Input;
using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    class ButtonInputCommand : ICommand
    {
        public ButtonInputCommand(SCIWizard wizard, SCIWizard.WizInputSelection wizardInput)
        {
            this.wizard = wizard;
            WizardInput = wizardInput;
        }

        public SCIWizard.WizInputSelection WizardInput { get; set; }

        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged
        {
            // CanExecute never changes, so subscribers are discarded and the event is never
            // raised.
            add { }
            remove { }
        }

        public void Execute(object parameter)
        {
            wizard.setSelection(WizardInput);
            wizard.transitionToNextState();
        }
        #endregion

        SCIWizard wizard;
    }


}
