/*
 * Holds the state one wizard page contributes to the shared buttons: whether the page is valid,
 * whether previous and next are disabled, and whether moving next raises a UAC prompt. Each of
 * these is published through PropertyChanged. AbstractWizardViewModel listens on its current page
 * and ANDs these flags into its per-page button states. It calls the virtual hooks before moving
 * next or back, before stopping, and on each wizard state update.
 */
using System.ComponentModel;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public abstract class AbstractWizardPageItem : INotifyPropertyChanged
    {
        private bool disablePrevious;
        private bool disableNext;
        private bool nextStateCausesUACPrompt;

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private bool isValid;
        public bool IsValid
        {
            get
            {
                return isValid;
            }
            set
            {
                // Only a real change raises IsValid, so the view model recomputes its next button
                // once per change.
                if (isValid != value)
                {
                    isValid = value;
                    this.OnPropertyChanged("IsValid");
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Implementation of INotifyPropertyChanged

        public bool DisablePrevious
        {
            get { return disablePrevious; }
            // Unlike IsValid, these setters raise PropertyChanged on every assignment, even when
            // the value is unchanged.
            set { disablePrevious = value; this.OnPropertyChanged( "DisablePrevious" ); }
        }

        public bool DisableNext
        {
            get { return disableNext; }
            set { disableNext = value; this.OnPropertyChanged("DisableNext"); }
        }
        public bool NextStateCausesUACPrompt
        {
            get { return nextStateCausesUACPrompt; }
            set { nextStateCausesUACPrompt = value; this.OnPropertyChanged( "NextStateCausesUACPrompt" ); }
        }

        #region Virtual Members

        /// <summary>
        /// These do nothing by default. The view model calls WizardIsStopping before Cancel or
        /// Abort, and the other two just before asking the wizard to transition.
        /// </summary>
        public virtual void WizardIsStopping() { ; }
        public virtual void WizardIsMovingNext() { ; }
        public virtual void WizardIsMovingPrevious() { ; }

        #endregion Virtual Members
        /// <summary>
        /// Called while this is the current page whenever the wizard raises its state-update event.
        /// </summary>
        public virtual void StateUpdate(SCIWizard wizard)
        { }
    }
}
