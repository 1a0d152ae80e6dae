/*
 * Runs a one-page wizard for choosing the application language. LanguageWizardPageItem wraps a
 * LanguageViewModel and turns its CurrentLanguage changes into Instructions notifications.
 * LanguageWizardViewModel listens to the same LanguageViewModel and turns them into
 * NextButtonLabel notifications, so the hint text and the Next button follow the selection.
 * Setting ResourceFinder on the wizard passes it down to the page, and until it is set every
 * localized string property returns null. Run resets the state flags. MoveNext saves the language
 * and either relaunches the application or raises Completed later on the dispatcher, while Cancel
 * and Abort revert the language and also raise Completed later.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Welratra.Controller.Desktop.Actions;
using System.Windows;
using System.Windows.Threading;
using Welratra.Controller.Desktop.Utilities;
using System.Diagnostics.Contracts;
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// The page item has no navigation of its own; the wizard returns this one instance as both its
    /// current page and its current UI page.
    /// </summary>
    public class LanguageWizardPageItem : AbstractWizardPageItem
    {
        FrameworkElement resourceFinder;
        /// <summary>
        /// Created with the item and never replaced, so the handler attached in the constructor
        /// stays attached for the item's whole life.
        /// </summary>
        LanguageViewModel languageDetails = new LanguageViewModel();

        public LanguageWizardPageItem()
        {
            this.languageDetails.PropertyChanged += this.languageDetails_PropertyChanged;
        }

        /// <summary>
        /// Instructions depends on the selected language, so a CurrentLanguage change makes
        /// bindings read it again; changes to any other property are ignored.
        /// </summary>
        void languageDetails_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentLanguage")
                OnPropertyChanged("Instructions");
        }

        [ContractInvariantMethod]
        private void ContractInvariants()
        {
        }

        public LanguageViewModel LanguageDetails { get { return this.languageDetails; } }

        public string Instructions
        {
            get 
            {
                // The result is non-null only when a finder is set and LanguageChanged reports
                // true; in every other case the getter returns null and no hint is shown.
                if (this.ResourceFinder != null)
                {
                    // A new helper is built on each read from the current finder, so a replaced
                    // finder takes effect on the next read.
                    PresentationStringHelper strings = new PresentationStringHelper(this.ResourceFinder);                    
                    if (LanguageViewModel.LanguageChanged())
                    {
                        return strings["ContinueIsReset"];
                    }                    
                }
                return null; 
            }
        }

        public FrameworkElement ResourceFinder
        {
            get { return this.resourceFinder; }
            set
            {
                // Only a different reference counts as a change; assigning the same element again
                // raises nothing.
                if (this.resourceFinder != value)
                {
                    this.resourceFinder = value;
                    OnPropertyChanged("Instructions");
                }
            }
        }
    }

    public class LanguageWizardViewModel : IWizardViewModel, INotifyPropertyChanged
    {
        FrameworkElement resourceFinder;
        bool isRunning;
        bool isCompleted;

        [ContractInvariantMethod]
        private void ContractInvariants()
        {
        }

        /// <summary>
        /// One page instance serves the whole wizard, and the constructor subscribes to its
        /// LanguageDetails so the Next label can follow the language choice.
        /// </summary>
        LanguageWizardPageItem page = new LanguageWizardPageItem();

        public LanguageWizardViewModel()
        {
            // Defaults to a top-level wizard with a Done cancel button; because CancelIsExit
            // starts false, ShouldConfirmCancel also starts false.
            this.IsNested = false;
            this.CancelIsExit = false;
            page.LanguageDetails.PropertyChanged += this.LanguageDetails_PropertyChanged;
        }

        void LanguageDetails_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentLanguage")
                OnPropertyChanged("NextButtonLabel");
        }


        #region IWizardViewModel Members

        public FrameworkElement ResourceFinder
        {
            get { return this.resourceFinder; }
            set
            {
                if (this.resourceFinder != value)
                {
                    this.resourceFinder = value;
                    // Passes the finder down so the page can load its Instructions string; the
                    // page raises its own notification, and here only Title is re-announced.
                    page.ResourceFinder = this.resourceFinder;
                    OnPropertyChanged("Title");
                }
            }
        }

        public bool IsNested { get; set; }

        public void Run()
        {
            this.isRunning = true;
            // Clearing isCompleted lets a later Complete raise Completed again for this run.
            this.isCompleted = false;
            this.FinishedSuccessfully = false;
        }

        public bool MoveNext()
        {
            // Set before saving, so IsStateDone is already true by the time the restart or
            // completion begins.
            this.FinishedSuccessfully = true;
            LanguageViewModel.SaveCurrentLanguage();

            // Checked after the save. A changed language leads to a relaunch and Completed is not
            // raised here; otherwise Completed is raised. In both cases the method returns true.
            if (LanguageViewModel.LanguageChanged())
            {                
                LanguageViewModel.RelaunchApplication();
            }
            else
            {
                // BeginInvoke queues the call, so Completed fires after MoveNext has returned to
                // its caller rather than inside it.
                System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                {
                    OnCompleted();
                }));
            }
            return true;
        }

        public bool MoveBack()
        {
            // There is no earlier page, so a backward move is refused.
            return false;
        }

        /// <summary>
        /// There is no engine to clean up after; the wizard stops and Completed is raised, once.
        /// </summary>
        public void Complete()
        {
            this.isRunning = false;
            // Completed is raised only if OnCompleted has not already set isCompleted, for example
            // from a queued MoveNext.
            if (!this.isCompleted)
            {
                OnCompleted();
            }
        }

        public bool Cancel()
        {
            // The language is reverted before the wizard is marked canceled, so Completed handlers
            // see the restored language together with IsCanceled set to true.
            LanguageViewModel.RevertCurrentLanguage();            
            this.IsCanceled = true;            
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                OnCompleted();
            }));
            return true;
        }

        public void Abort()
        {
            // Abort does the same as Cancel but returns nothing to its caller.
            LanguageViewModel.RevertCurrentLanguage();          
            this.IsCanceled = true;
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                OnCompleted();
            }));
        }

        public NotifyItem CurrentNotification
        {
            get { return null; }
        }

        public event EventHandler NotificationOccurred;

        protected void OnNotificationOccurred()
        {
            if (NotificationOccurred != null)
                NotificationOccurred(this, EventArgs.Empty);
        }

        public event EventHandler Completed;

        public bool IsCompleted
        {
            get { return this.isCompleted; }
        }

        public bool IsCanceled { get; set; }

        public bool IsRunning
        {
            get { return this.isRunning; }
        }

        /// <summary>
        /// Within this class, MoveNext sets FinishedSuccessfully to true and Run clears it.
        /// </summary>
        public bool IsStateDone
        {
            get
            {
                return this.FinishedSuccessfully;
            }
        }

        protected void OnCompleted()
        {
            // The flag is set before the handlers run, so they see IsCompleted as true and a later
            // Complete call raises nothing.
            this.isCompleted = true;
            if (Completed != null)
                Completed(this, EventArgs.Empty);        
        }

        public string Title
        {
            get 
            {
                if(this.ResourceFinder != null)
                {
                    PresentationStringHelper strings = new PresentationStringHelper(this.ResourceFinder);
                    return strings["LanguageWizardTitle"];
                }
                return null; 
            }
        }        

        public AbstractWizardPageItem CurrentPage
        {
            get { return page; }
        }

        public AbstractWizardPageItem CurrentUIPage
        {
            get { return page; }
        }

        public void ResumeFromNestedWizard(AbstractWizardPageItem lastNestedPage)
        {
            // This wizard never hosts a nested wizard, so resuming from one is treated as a
            // misuse.
            throw new InvalidOperationException("Cannot resume from a nested wizard in the language wizard.");
        }

        public bool IsNextButtonEnabled
        {
            get { return true; }
        }

        public string NextButtonLabel
        {
            get 
            {
                if (this.ResourceFinder != null)
                {
                    PresentationStringHelper strings = new PresentationStringHelper(this.ResourceFinder);                    
                    // The restart label takes priority. Otherwise nesting chooses between Next and
                    // Done; for example, with IsNested false and the language unchanged, the label
                    // is NormalWizardDoneButtonLabel.
                    if(LanguageViewModel.LanguageChanged())
                    {
                        return strings["LanguageWizardNextIsRestartButton"];
                    }
                    else if (this.IsNested)
                        return strings["LanguageWizardNextButton"];
                    else
                        return strings["NormalWizardDoneButtonLabel"];
                }
                return null;
            }
        }

        public bool IsPreviousButtonEnabled
        {
            get { return false; }
        }

        public string PreviousButtonLabel
        {
            get 
            {
                if (this.ResourceFinder != null)
                {
                    PresentationStringHelper strings = new PresentationStringHelper(this.ResourceFinder);
                    return strings["LanguageWizardPreviousButton"];
                }
                return null;
            }
        }

        public Visibility PreviousButtonVisibility
        {
            get { return Visibility.Visible; }
        }

        public bool IsCancelButtonEnabled
        {
            get { return true; }
        }

        public string CancelButtonLabel
        {
            get 
            {
                if (this.ResourceFinder != null)
                {
                    PresentationStringHelper strings = new PresentationStringHelper(this.ResourceFinder);

                    // CancelIsExit chooses between Exit and Done, and the same flag decides
                    // through ShouldConfirmCancel whether a confirmation is shown.
                    if (this.CancelIsExit)
                        return strings["ExitButtonLabel"];
                    else
                        return strings["DoneButtonLabel"];
                }
                return null;
            }
        }

        public bool FinishedSuccessfully { get; set; }

        public bool CancelIsExit { get; set; }

        public bool NextStateCausesUACPrompt
        {
            get { return false; }
        }

        public bool ShowBusySpinner
        {
            get { return false; }
        }

        public bool ShouldConfirmCancel
        {
            get { return this.CancelIsExit; }
        }

        public string ConfirmCancelTitle
        {
            get
            {
                if (this.ResourceFinder != null)
                {
                    PresentationStringHelper strings = new PresentationStringHelper(this.ResourceFinder);
                    return strings["ConfirmCancelSetupTitle"];
                }
                return null;
            }
        }

        public string ConfirmCancelMessage
        {
            get
            {
                if (this.ResourceFinder != null)
                {
                    PresentationStringHelper strings = new PresentationStringHelper(this.ResourceFinder);
                    return strings["ConfirmCancelSetupMessage"];
                }
                return null;
            }
        }

        public bool StateHasUI()
        {
            return true;
        }

        public bool ShouldAbortWizardOnHouseholdStateChange(HouseholdState currentHouseholdState)
        {
            return false;
        }

        public RunWizardAction Action { get; set; }

        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
