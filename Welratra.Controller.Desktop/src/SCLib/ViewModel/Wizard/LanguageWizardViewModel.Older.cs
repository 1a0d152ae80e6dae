/*
 * Runs a one-page wizard for choosing the display language and exposes its button labels, title
 * and state flags to the wizard host through IWizardViewModel. The single LanguageWizardPageItem
 * serves as both CurrentPage and CurrentUIPage, and its LanguageDetails change events refresh
 * NextButtonLabel. Finishing saves the chosen language and then either relaunches the application,
 * when the language differs, or raises Completed; Cancel and Abort revert the language and raise
 * Completed. Completed is posted through the calling thread's Dispatcher, so it fires after the
 * triggering call returns. All label text comes from ResourceFinder and is null until it is set.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Threading;
    using Welratra.Controller.Desktop.Actions;
    using Welratra.Controller.Desktop.Utilities;

    /// <summary>
    /// Wizard just for choosing the language.
    /// </summary>
    public class LanguageWizardViewModel : IWizardViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// The wizard's only page; it also supplies the LanguageViewModel whose CurrentLanguage
        /// changes drive the Next label.
        /// </summary>
        private LanguageWizardPageItem page = new LanguageWizardPageItem();
        private FrameworkElement resourceFinder;

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public LanguageWizardViewModel()
        {
            // Defaults to a top-level wizard whose cancel button shows the Done label and asks for
            // no confirmation, because ShouldConfirmCancel mirrors CancelIsExit.
            IsNested = false;
            CancelIsExit = false;

            // The Next label switches to the restart text once the language differs, so it has to
            // be re-read whenever CurrentLanguage changes.
            page.LanguageDetails.PropertyChanged += new PropertyChangedEventHandler(LanguageDetails_PropertyChanged);
        }

        void LanguageDetails_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentLanguage")
            {
                this.OnPropertyChanged("NextButtonLabel");
            }
        }

        #region Properties

        public FrameworkElement ResourceFinder
        {
            get
            {
                return this.resourceFinder;
            }
            set
            {
                if ( this.resourceFinder != value )
                {
                    this.resourceFinder = value;
                    // Forwards the resource source so the page's Instructions text resolves from
                    // the same resources; of this class's own properties, only a Title change is
                    // raised here.
                    page.ResourceFinder = this.resourceFinder;
                    this.OnPropertyChanged("Title");
                }
            }
        }

        public bool IsNested { get; set; }

        #endregion

        #region IWizardViewModel

        private bool isRunning;
        public void Run()
        {
            // Clears the completion and success flags, so a run of this instance starts as
            // unfinished.
            this.isRunning = true;

            this.isCompleted = false;
            this.FinishedSuccessfully = false;
        }
        public bool MoveNext()
        {
            // Set first, so IsStateDone reports the state as done even in the relaunch branch,
            // which never raises Completed.
            this.FinishedSuccessfully = true;

            // Saved before the comparison, so the chosen language is stored whether the
            // application relaunches or the wizard completes normally.
            LanguageViewModel.SaveCurrentLanguage();

            if( LanguageViewModel.LanguageChanged() )
            {
                LanguageViewModel.RelaunchApplication();
            }
            else
            {
                // Queued on the calling thread's dispatcher, so Completed is raised after MoveNext
                // has returned true rather than during it; the callback runs only once that thread
                // processes its dispatcher queue.
                Dispatcher.CurrentDispatcher.BeginInvoke( new Action( () =>    {   OnCompleted();    } ) );
            }

            return true;
        }
        public bool MoveBack()
        {
            // Going back is never possible in this one-page wizard, which matches
            // IsPreviousButtonEnabled always returning false.
            return false;
        }

        public bool Cancel()
        {
            // Revert to the original language if they hit cancel.
            LanguageViewModel.RevertCurrentLanguage();

            // Marked before Completed is posted, so handlers of Completed already see the wizard
            // as cancelled.
            this.IsCanceled = true;
            Dispatcher.CurrentDispatcher.BeginInvoke( new Action( () => { OnCompleted(); } ) );

            return true;
        }

        public void Abort()
        {
            // Behaves like Cancel: it reverts the language, marks the wizard cancelled and posts
            // Completed, but returns no result.
            LanguageViewModel.RevertCurrentLanguage();

            this.IsCanceled = true;
            Dispatcher.CurrentDispatcher.BeginInvoke( new Action( () => { OnCompleted(); } ) );
        }

        public NotifyItem CurrentNotification
        {
            // This wizard raises no notifications, so the host always receives null here.
            get { return null; }
        }

        public event EventHandler NotificationOccurred;
        protected void OnNotificationOccurred()
        {
            if( this.NotificationOccurred != null )
            {
                this.NotificationOccurred( this, EventArgs.Empty );
            }
        }

        public event EventHandler Completed;

        private bool isCompleted;
        /// <summary>
        /// True only after OnCompleted has run on the dispatcher callback, not at the moment
        /// MoveNext, Cancel or Abort return.
        /// </summary>
        public bool IsCompleted
        {
            get { return this.isCompleted; }
        }

        public bool IsCanceled
        {
            get;
            set;
        }

        public bool IsRunning
        {
            get { return this.isRunning; }
        }

        public bool IsStateDone
        {
            get { return this.FinishedSuccessfully; }
        }

        protected void OnCompleted()
        {
            // Flagged before the event is raised, so handlers that read IsCompleted get true.
            this.isCompleted = true;
            if (this.Completed != null)
            {
                this.Completed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Resolved on each read; the ResourceFinder setter raises a Title change, so a binding
        /// made before the resource source was set picks up the text.
        /// </summary>
        public string Title
        {
            get
            {
                if( this.ResourceFinder != null )
                {
                    PresentationStringHelper stringFinder = new PresentationStringHelper( this.ResourceFinder );
                    return stringFinder[ "LanguageWizardTitle" ];
                }
                else
                {
                    return null;
                }
            }
        }

        public AbstractWizardPageItem CurrentPage
        {
            get { return this.page; }
        }

        /// <summary>
        /// Both page properties return the same page, because the wizard never moves off it.
        /// </summary>
        public AbstractWizardPageItem CurrentUIPage
        {
            get { return this.page; }
        }

        public void ResumeFromNestedWizard( AbstractWizardPageItem lastNestedPage )
        {
            // The language wizard never hosts a nested wizard, so any attempt to resume one is
            // rejected.
            throw new InvalidOperationException( "Cannot resume from a nested wizard in the language wizard." );
        }

        public bool IsNextButtonEnabled
        {
            get { return true; }
        }

        public string NextButtonLabel
        {
            get
            {
                // A changed language takes priority and shows the restart label; otherwise a
                // nested wizard shows Next and a top-level one shows the done label. Example: with
                // IsNested true and the language unchanged, the text comes from
                // LanguageWizardNextButton.
                if( this.ResourceFinder != null )
                {
                    PresentationStringHelper stringFinder = new PresentationStringHelper( this.ResourceFinder );

                    if( LanguageViewModel.LanguageChanged() )
                    {
                        return stringFinder[ "LanguageWizardNextIsRestartButton" ];
                    }
                    else if( this.IsNested )
                    {
                        return stringFinder[ "LanguageWizardNextButton" ];
                    }
                    else
                    {
                        return stringFinder[ "NormalWizardDoneButtonLabel" ];
                    }
                }
                else
                {
                    return null;
                }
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
                if( this.ResourceFinder != null )
                {
                    PresentationStringHelper stringFinder = new PresentationStringHelper( this.ResourceFinder );
                    return stringFinder[ "LanguageWizardPreviousButton" ];
                }
                else
                {
                    return null;
                }
            }
        }

        public Visibility PreviousButtonVisibility
        {
            get
            {
                return Visibility.Visible;
            }
        }
        
        public bool IsCancelButtonEnabled
        {
            get { return true; }
        }

        public string CancelButtonLabel
        {
            get
            {
                if( this.ResourceFinder != null )
                {
                    PresentationStringHelper stringFinder = new PresentationStringHelper( this.ResourceFinder );

                    // With the constructor default of CancelIsExit false, the button shows the
                    // Done label; setting it to true switches the label to Exit and also turns on
                    // the cancel confirmation.
                    if( this.CancelIsExit )
                    {
                        return stringFinder[ "ExitButtonLabel" ];
                    }
                    else
                    {
                        return stringFinder[ "DoneButtonLabel" ];
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Cleared by Run and set by MoveNext; IsStateDone reports this value.
        /// </summary>
        public bool FinishedSuccessfully
        {
            get;
            set;
        }

        public bool CancelIsExit
        {
            get;
            set;
        }

        public bool ShouldConfirmCancel
        {
            get
            {
                // Confirmation is requested only when cancelling means exiting.
                return this.CancelIsExit;
            }
        }

        public string ConfirmCancelTitle
        {
            get
            {
                // Like the other text properties, resolved on every read and null while
                // ResourceFinder is unset.
                if( this.ResourceFinder != null )
                {
                    PresentationStringHelper stringFinder = new PresentationStringHelper( this.ResourceFinder );
                    return stringFinder[ "ConfirmCancelSetupTitle" ];
                }
                else
                {
                    return null;
                }
            }
        }

        public string ConfirmCancelMessage
        {
            get
            {
                if( this.ResourceFinder != null )
                {
                    PresentationStringHelper stringFinder = new PresentationStringHelper( this.ResourceFinder );
                    return stringFinder[ "ConfirmCancelSetupMessage" ];
                }
                else
                {
                    return null;
                }
            }
        }

        public bool StateHasUI()
        {
            return true;
        }

        /// <summary>
        /// These wizards never need to unlink out of households when the household state changes.
        /// </summary>
        /// <param name="currentHouseholdState">the current HouseholdState</param>
        /// <returns>false</returns>
        public bool ShouldAbortWizardOnHouseholdStateChange(HouseholdState currentHouseholdState)
        {
            return false;
        }

        /// <summary>
        /// Stored for the host; nothing in this class reads it.
        /// </summary>
        public RunWizardAction Action
        {
            get;
            set;
        }
        #endregion


        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name; with no subscribers, nothing happens.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
