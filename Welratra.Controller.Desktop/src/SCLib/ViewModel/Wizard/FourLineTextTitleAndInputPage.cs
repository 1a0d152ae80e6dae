/*
 * View model for a wizard page that adds up to two buttons to the four-line text and title page.
 * Each button is an ICommand wrapping a handler that records which input was chosen on the
 * SCIWizard and then asks it to move to its next state. The wizard comes from the constructor or
 * from setWizard, and until it is set, clicks do nothing. Button labels and visibility flags
 * notify bindings through OnPropertyChanged.
 */
using System;
using System.Windows.Input;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// A specialization of AbstractWizardPageItem, for wizard pages that provide up to two buttons to advance the wizard
    /// </summary>
    class FourLineTextTitleAndInputPage :FourLineTextAndTitlePageItem
    {
        /// <summary>
        /// Shared by both click handlers; while null, both handlers return without doing anything.
        /// </summary>
        protected SCIWizard wizard;
        /// <summary>
        /// Leaves wizard null, so setWizard must be called before the buttons have any effect.
        /// </summary>
        public FourLineTextTitleAndInputPage() : base()
        {
            ButtonCommand = new SimpleCommand(onButtonClickNext);
            Button2Command = new SimpleCommand(onButton2ClickNext);
        }

        public void setWizard(SCIWizard wizard)
        {
            this.wizard = wizard;
        }

        public FourLineTextTitleAndInputPage(SCIWizard wizard) : base()
        {
            this.wizard = wizard;
            ButtonCommand = new SimpleCommand(onButtonClickNext);
            Button2Command = new SimpleCommand(onButton2ClickNext);
        }

        public ICommand ButtonCommand { get; set; }
        private string buttonLabel;
        /// <summary>
        /// Get or set the label that is applied to the primary button on a wizard page.
        /// </summary>
        public string ButtonLabel
        {
            get
            {
                return buttonLabel;
            }
            set
            {
                // Unlike the text properties inherited here, there is no equality check, so every
                // assignment raises a change notification, even when the value is the same.
                buttonLabel = value;
                OnPropertyChanged("ButtonLabel");
            }
        }

        private bool isButtonVisible;
        public bool IsButtonVisible
        {
            get { return isButtonVisible; }
            set
            {
                isButtonVisible = value;
                OnPropertyChanged("IsButtonVisible");
            }
        }

        /// <summary>
        /// Records the selection before calling transitionToNextState, so the wizard already holds
        /// WIZ_INPUT_1 when the transition runs.
        /// </summary>
        protected void onButtonClickNext(object sender)
        {
            if (wizard != null)
            {
                wizard.setSelection(SCIWizard.WizInputSelection.WIZ_INPUT_1);
                wizard.transitionToNextState();
            }
        }

        /// <summary>
        /// CanExecute always returns true and CanExecuteChanged ignores its subscribers, so bound
        /// buttons are never disabled through the command; hiding them is done with the visibility
        /// properties.
        /// </summary>
        protected class SimpleCommand : ICommand
        {
            private Action<object> _action;

            public SimpleCommand(Action<object> action)
            {
                _action = action;
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged
            {
                add { }
                remove { }
            }

            public void Execute(object parameter)
            {
                // The command parameter is passed straight through as the handler's sender
                // argument.
                _action(parameter);
            }
        }


        public ICommand Button2Command { get; set; }
        private string button2Label;
        /// <summary>
        /// Get or set the label that is applied to the second button on a wizard page.
        /// </summary>
        public string Button2Label
        {
            get
            {
                return button2Label;
            }
            set
            {
                button2Label = value;
                OnPropertyChanged("Button2Label");
            }
        }

        private bool isButton2Visible;
        public bool IsButton2Visible
        {
            get { return isButton2Visible; }
            set
            {
                isButton2Visible = value;
                OnPropertyChanged("IsButton2Visible");
            }
        }

        /// <summary>
        /// Same as onButtonClickNext, except that it records WIZ_INPUT_2.
        /// </summary>
        protected void onButton2ClickNext(object sender)
        {
            if (wizard != null)
            {
                wizard.setSelection(SCIWizard.WizInputSelection.WIZ_INPUT_2);
                wizard.transitionToNextState();
            }
        }

    }
}
