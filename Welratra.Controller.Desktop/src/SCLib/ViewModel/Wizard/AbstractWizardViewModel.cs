using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// Base for every wizard view model. It relays state changes from the wizard engine, reached
    /// through a WizardEventSink, into bindable page, title, button and notification properties.
    /// </summary>
    public abstract class AbstractWizardViewModel<TWizard> : IWizardViewModel, INotifyPropertyChanged
        where TWizard : SCIWizard
    {
        #region Fields

        private string confirmCancelMessage;
        private string confirmCancelTitle;
        private WizardEventSink<TWizard> wizardEventSink; /* owned */

        /// <summary>
        /// Our title.  Bound via the main window.
        /// </summary>
        private string title;

        /// <summary>
        /// The data we're currently showing.  Bound through DataTemplates created by our Views. 
        /// </summary>
        private AbstractWizardPageItem currentPage;

        /// <summary>
        /// The notification we're currently showing.
        /// </summary>
        private NotifyItem currentNotification;

        /// <summary>
        /// The next, previous, and cancel buttons can be disabled at the wizard level or at the page level.
        /// The bound button state is the AND of these.  They TWO CANNOT BE CALLED THE SAME.
        /// </summary>
        private bool isNextButtonEnabledPerWizard;

        /// <summary>
        /// The next, previous, and cancel buttons can be disabled at the wizard level or at the page level.
        /// The bound button state is the AND of these.  They TWO CANNOT BE CALLED THE SAME.
        /// </summary>
        private bool isNextButtonEnabledPerPage;

        /// <summary>
        /// Label (text) of the next button.  Bound through the main window.
        /// </summary>
        private string nextButtonLabel;

        /// <summary>
        /// The next, previous, and cancel buttons can be disabled at the wizard level or at the page level.
        /// The bound button state is the AND of these.  They TWO CANNOT BE CALLED THE SAME.
        /// </summary>
        private bool isPreviousButtonEnabledPerWizard;

        /// <summary>
        /// The next, previous, and cancel buttons can be disabled at the wizard level or at the page level.
        /// The bound button state is the AND of these.  They TWO CANNOT BE CALLED THE SAME.
        /// </summary>
        private bool isPreviousButtonEnabledPerPage;

        /// <summary>
        /// Label (text) of the previous button.  Bound through the main window.
        /// </summary>
        private string previousButtonLabel;

        /// <summary>
        /// Visibility state of the previous button.
        /// </summary>
        private Visibility previousButtonVisibility;

        /// <summary>
        /// Whether or not the cancel button is enabled.  (Different from its visibility, which is unmanaged).
        /// </summary>
        private bool isCancelButtonEnabled;

        /// <summary>
        /// The cancel button can either read "Cancel," when there is someplace to go to cancel to,
        /// or "Exit," which is meaningful when there's no place to cancel to.  Think "press Escape 3 times in software I-can't-name" vs. "press Escape 3 times in software I-can-name".
        /// </summary>
        private bool cancelIsExit;

        /// <summary>
        /// When true, callers with state that pre-dates UIWindowsController (the Diagnostic Window) can reset state.
        /// It is a shame this exists; it's temporary.
        /// </summary>
        private bool inDebugMode;

        #endregion Fields

        #region ctor

        /// <summary>
        /// Only StateChanged is subscribed without a null check, so every sink must provide it. The
        /// other two sink events are optional.
        /// </summary>
        protected AbstractWizardViewModel(WizardEventSink<TWizard> wizardEventSink)
        {
            this.WizardEventSink = wizardEventSink;
            this.WizardEventSink.StateChanged.Event += StateChanged_Event;

            if (this.WizardEventSink.TransitionControlsChanged != null)
            {
                this.WizardEventSink.TransitionControlsChanged.Event += TransitionControlsChanged_Event;
            }

            if (this.WizardEventSink.StateUpdate != null)
            {
                this.WizardEventSink.StateUpdate.Event += StateUpdate_Event;
            }

            // The title is read once, here. Later state changes do not refresh it.
            Title = this.WizardEventSink.Sender.getRecommendedTitle();
        }

        /// <summary>
        /// Called from StateChanged_Event when the new state should be shown, or when it is
        /// STATE_COMPLETE. Subclasses build the page for stateId here.
        /// </summary>
        protected abstract void SwitchToState( int stateId, SCIWizard.StateTransitionType direction );

        /// <summary>
        /// Used by ShouldAbortWizardOnHouseholdStateChange. A household state below this value
        /// stops the wizard.
        /// </summary>
        public abstract HouseholdState MinimumRequiredHouseholdState { get; }
        public abstract bool CanRunWithoutNetwork { get; }

        #endregion ctor

        #region Wizard Lifetime

        public void Run()
        {
            WizardEventSink.Sender.run();
        }

        /// <summary>
        /// Only for cleanup after the engine reports completed(). It unsubscribes from the engine
        /// events and raises Completed.
        /// </summary>
        public void Complete()
        {
            // Caller should abort/cancel wizards first.
            if (WizardEventSink.Sender != null)
            {
                // Calling this on a wizard that is still running throws. Cancel or abort it first.
                if (WizardEventSink.Sender.completed() == false)
                   throw new InvalidOperationException("Don't use Complete to abort/cancel a wizard, use it to cleanup afterward.");

                // Unsubscribe the same events the constructor subscribed, using the same null
                // checks, so that no handler outlives the wizard.
                WizardEventSink.StateChanged.Event -= StateChanged_Event;
                if (this.WizardEventSink.TransitionControlsChanged != null)
                {
                    this.WizardEventSink.TransitionControlsChanged.Event -= TransitionControlsChanged_Event;
                }

                if (this.WizardEventSink.StateUpdate != null)
                {
                    this.WizardEventSink.StateUpdate.Event -= StateUpdate_Event;
                }
            }

            // Completed is raised even when there is no Sender, so listeners always hear about the
            // end.
            OnCompleted();
        }

        /// <summary>
        /// Raised when the Wizard is finished, whether by cancel, abort or completion/transition to its terminal state.
        /// </summary>
        public event EventHandler Completed;

        protected void OnCompleted()
        {
            if (Completed != null)
            {
                Completed(this, EventArgs.Empty);
            }

            // The RunWizardAction callback runs after the Completed event handlers.
            if( Action != null && Action.Completed != null )
            {
                Action.Completed();
            }
        }

        /// <summary>
        /// Whether or not the wizard is complete.  This fires whether or not its terminal state was reached, or if the user cancelled the wizard.
        /// </summary>
        public bool IsCompleted
        {
            // With no engine object, the wizard counts as completed, not as running or canceled.
            get { return wizardEventSink.Sender != null ? wizardEventSink.Sender.completed() : true; }
        }

        /// <summary>
        /// Returns true if the wizard has been explicitly canceled by the user's action.
        /// </summary>
        public bool IsCanceled
        {
            get { return wizardEventSink.Sender != null ? wizardEventSink.Sender.canceled() : false; }
        }

        /// <summary>
        /// Returns true if the wizard is active; false if not (completed, unrun, etc.)
        /// </summary>
        public bool IsRunning
        {
            get { return wizardEventSink.Sender != null ? wizardEventSink.Sender.running() : false; }
        }

        /// <summary>
        /// Returns true if the wizard just finished its active state's job, else false.
        /// </summary>
        public bool IsStateDone
        {
            get { return wizardEventSink.Sender != null ? wizardEventSink.Sender.isStateDone() : false; }
        }

        /// <summary>
        /// True only when the engine recommends presenting the current state. A missing sink or
        /// engine gives false.
        /// </summary>
        public bool StateHasUI()
        {
            if (WizardEventSink != null &&
                WizardEventSink.Sender != null)
            {
                return WizardEventSink.Sender.isPresentationRecommended();
            }

            return false;
        }

        protected WizardEventSink<TWizard> WizardEventSink
        {
            get { return wizardEventSink; }
            private set { wizardEventSink = value; }
        }

        #endregion Wizard Lifetime

        #region Page Data

        /// <summary>
        /// DataSource :: The title of the page.
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                if( title != value )
                {
                    title = value;
                    OnPropertyChanged( "Title" );
                }
            }
        }

        public virtual System.Windows.FrameworkElement ResourceFinder { get; set; }

        /// <summary>
        /// DataSource :: The view model representation of what to display on the screen.
        /// Property-changed triggers a view to re-bind to DataTemplates.
        /// </summary>
        public AbstractWizardPageItem CurrentPage
        {
            get { return currentPage; }
            // Swapping pages moves the PropertyChanged subscription from the old page to the new
            // one. Without this, an old page could keep changing the button state.
            protected set
            {
                if( currentPage != value )
                {
                    if( currentPage != null )
                    {
                        currentPage.PropertyChanged -= currentPage_PropertyChanged;
                    }

                    currentPage = value;

                    if (currentPage != null)
                    {
                        // Page-level Next needs the page to be valid and not flagged DisableNext.
                        // A null page leaves the last per-page values unchanged.
                        IsNextButtonEnabledPerPage = currentPage.IsValid && !currentPage.DisableNext;
                        IsPreviousButtonEnabledPerPage = !currentPage.DisablePrevious;
                        currentPage.PropertyChanged += currentPage_PropertyChanged;
                    }

                    OnPropertyChanged( "CurrentPage" );
                }
            }
        }

        /// <summary>
        /// Lets a parent wizard show the last page of a nested wizard it has just resumed from.
        /// </summary>
        public virtual void ResumeFromNestedWizard( AbstractWizardPageItem lastNestedPage )
        {
            CurrentPage = lastNestedPage;
        }

        // for subclassers that want to relay through this changes in their pages.)
        protected virtual void currentPage_PropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            if( e.PropertyName == "IsValid" )
            {
                IsNextButtonEnabledPerPage = ( CurrentPage != null && CurrentPage.IsValid && !CurrentPage.DisableNext );
            }
            else if( e.PropertyName == "DisableNext" )
            {
                IsNextButtonEnabledPerPage = ( CurrentPage != null && CurrentPage.IsValid && !CurrentPage.DisableNext );
            }
            else if( e.PropertyName == "DisablePrevious" )
            {
                IsPreviousButtonEnabledPerPage = ( CurrentPage != null && !CurrentPage.DisablePrevious );
            }
        }

        public NotifyItem CurrentNotification
        {
            get { return currentNotification; }
            // NotificationOccurred fires only for a new, non-null notification. Clearing it to
            // null raises only PropertyChanged.
            set
            {
                if( currentNotification != value )
                {
                    currentNotification = value;
                    OnPropertyChanged( "CurrentNotification" );

                    if (currentNotification != null)
                    {
                        OnNotificationOccurred();
                    }
                }
            }
        }

        #endregion Page Data

        #region NextPrevCancel Buttons

        /// <summary>
        /// DataSource :: Event raised when a notification is ready to show.
        /// </summary>
        public event EventHandler NotificationOccurred;

        protected void OnNotificationOccurred()
        {
            if (NotificationOccurred != null)
            {
                NotificationOccurred(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// To be set based on techniques that use wizards that both cancel and resume (nest) eg. choosing a different component .)
        /// </summary>
        public bool IsNextButtonEnabledPerWizard
        {
            get { return isNextButtonEnabledPerWizard; }
            protected set
            {
                if( isNextButtonEnabledPerWizard != value )
                {
                    isNextButtonEnabledPerWizard = value;
                    OnPropertyChanged( "IsNextButtonEnabledPerWizard" );
                    OnPropertyChanged( "IsNextButtonEnabled" );
                }
            }
        }

        /// <summary>
        /// To be set based on authoring mechanisms that allow enabling/disabling next and/or previous buttons in markup.
        /// </summary>
        public bool IsNextButtonEnabledPerPage
        {
            get { return isNextButtonEnabledPerPage; }
            // When the page flag changes, the wizard-level flag is asked again first. That way
            // IsNextButtonEnabled reflects the current engine state when it is reported.
            private set
            {
                if( isNextButtonEnabledPerPage != value )
                {
                    isNextButtonEnabledPerPage = value;
                    if (WizardEventSink != null && WizardEventSink.Sender != null)
                    {
                        IsNextButtonEnabledPerWizard = WizardEventSink.Sender.isNextStateEnabled(); // Ask the AND of isNextButtonEnable, both its components
                    }
                    OnPropertyChanged( "IsNextButtonEnabledPerPage" );
                    OnPropertyChanged( "IsNextButtonEnabled" );
                }
            }
        }

        /// <summary>
        /// DataSource :: The ANDed value of UI already-valid path and scene-session valid path.
        /// </summary>
        public bool IsNextButtonEnabled
        {
            // Next is enabled only when both the engine and the page allow it. For example, a
            // valid page with the engine disallowing Next gives false.
            get { return IsNextButtonEnabledPerWizard && IsNextButtonEnabledPerPage; }
        }

        /// <summary>
        /// DataSource :: User-facing, localized label of the next button (continue text vs. finish text, typically).
        /// </summary>
        public string NextButtonLabel
        {
            get { return nextButtonLabel; }
            protected set
            {
                if( nextButtonLabel != value )
                {
                    nextButtonLabel = value;
                    OnPropertyChanged( "NextButtonLabel" );
                }
            }
        }

        /// <summary>
        /// To be set based on techniques that use wizards that both cancel and resume (nest) eg. choosing a different network.)
        /// </summary>
        public bool IsPreviousButtonEnabledPerWizard
        {
            get { return isPreviousButtonEnabledPerWizard; }
            protected set
            {
                if( isPreviousButtonEnabledPerWizard != value )
                {
                    isPreviousButtonEnabledPerWizard = value;
                    OnPropertyChanged( "IsPreviousButtonEnabledPerWizard" );
                    OnPropertyChanged( "IsPreviousButtonEnabled" );
                }
            }
        }

        /// <summary>
        /// To be set based on authoring mechanisms that allow enabling/disabling next and/or previous buttons in markup.
        /// </summary>
        public bool IsPreviousButtonEnabledPerPage
        {
            get { return isPreviousButtonEnabledPerPage; }
            private set
            {
                if( isPreviousButtonEnabledPerPage != value )
                {
                    isPreviousButtonEnabledPerPage = value;
                    OnPropertyChanged( "IsPreviousButtonEnabledPerPage" );
                    OnPropertyChanged( "IsPreviousButtonEnabled" );
                }
            }
        }

        /// <summary>
        /// DataSource :: The ANDed value of UI already-valid path and scene-session valid path.
        /// </summary>
        public bool IsPreviousButtonEnabled
        {
            // Same AND rule as Next. Both the wizard-level and the page-level flag must be true.
            get { return IsPreviousButtonEnabledPerWizard && IsPreviousButtonEnabledPerPage; }
        }

        /// <summary>
        /// DataSource :: User-facing, localized label of the previous button.
        /// </summary>
        public string PreviousButtonLabel
        {
            get { return previousButtonLabel; }
            protected set
            {
                if( previousButtonLabel != value )
                {
                    previousButtonLabel = value;
                    OnPropertyChanged( "PreviousButtonLabel" );
                }
            }
        }

        /// <summary>
        /// DataSource :: Visibility of the previous button.
        /// </summary>
        public Visibility PreviousButtonVisibility 
        { 
            get { return previousButtonVisibility; }
            set
            {
                if( previousButtonVisibility != value )
                {
                    previousButtonVisibility = value;
                    OnPropertyChanged( "PreviousButtonVisibility" );
                }
            }
        }

        /// <summary>
        /// DataSource :: Methods should be put in place to set this.
        /// </summary>
        public bool IsCancelButtonEnabled
        {
            get { return isCancelButtonEnabled; }
            protected set
            {
                if( isCancelButtonEnabled != value )
                {
                    isCancelButtonEnabled = value;
                    OnPropertyChanged( "IsCancelButtonEnabled" );
                }
            }
        }

        /// <summary>
        /// DataSource :: The label of the cancel button may display as "Exit" if the default label is hokey for the context of this wizard.
        /// </summary>
        public string CancelButtonLabel
        {
            // Returns null until ResourceFinder is set, because the labels come from that
            // element's resources.
            get
            {
                if( ResourceFinder != null )
                {
                    PresentationStringHelper strings = new PresentationStringHelper( ResourceFinder );

                    if (CancelIsExit)
                    {
                        return strings[ "ExitButtonLabel" ];
                    }
                    else
                    {
                        return strings[ "CancelButtonLabel" ];
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// The cancel button can either read "Cancel," when there is someplace to go to cancel to,
        /// or "Exit," which is meaningful when there's no place to cancel to.  Think "press Escape 3 times in software I-can't-name" vs. "press Escape 3 times in software I-can-name".
        /// </summary>
        public bool CancelIsExit
        {
            get { return cancelIsExit; }
            // There is no equality check, so every set raises a change for CancelButtonLabel. That
            // is the property bound to this flag.
            set
            {
                cancelIsExit = value;
                OnPropertyChanged( "CancelButtonLabel" );
            }
        }

        /// <summary>
        /// When true, callers with state that pre-dates UIWindowsController (the Diagnostic Window) can reset state.
        /// It is a shame this exists; it's temporary.
        /// </summary>
        public bool InDebugMode
        {
            get { return inDebugMode; }
            set { inDebugMode = value; }
        }

        #endregion NextPrevCancel Buttons

        #region Model Interaction

        protected virtual void StateChanged_Event( object sender, WizardStateTransitionEventArgs e )
        {
            if ((WizardEventSink == null ||
                WizardEventSink.Sender == null))
            {
                throw new InvalidOperationException("Wizard event sink not available on state changed event.");
            }

            UpdateButtonStates();

            // STATE_COMPLETE is always passed to SwitchToState, even without presentation, so
            // subclasses can finish.
            if (WizardEventSink.Sender.isPresentationRecommended() || e.State == SCIWizard.STATE_COMPLETE)
            {
                SwitchToState(e.State, e.Direction);
            }
            else
            {
                // In debug mode a state without UI clears the page. If the page is already null,
                // the view is still told to rebind.
                if (inDebugMode)
                {
                    if (CurrentPage == null)
                    {
                        OnPropertyChanged("CurrentPage");
                        return;
                    }
                    CurrentPage = null;
                }
                else
                {
                    // Outside debug mode, a state without UI keeps the previous page and marks it
                    // busy while the engine works.
                    var busyableCurrentPage = CurrentPage as BusyableBodyTextAndTitlePageItem;
                    if (busyableCurrentPage != null)
                    {
                        busyableCurrentPage.IsBusy = true;
                    }
                }
            }
        }

        protected virtual void TransitionControlsChanged_Event(object sender, EventArgs e)
        {
            if ((WizardEventSink == null ||
                WizardEventSink.Sender == null))
            {
                throw new InvalidOperationException("Wizard event sink not available on controls changed event.");
            }

            UpdateButtonStates();
        }

        /// <summary>
        /// Refreshes all engine-driven button state and labels. It needs a non-null Sender.
        /// </summary>
        protected virtual void UpdateButtonStates()
        {
            IsNextButtonEnabledPerWizard = WizardEventSink.Sender.isNextStateEnabled();
            // Back is disabled when going back would cancel the wizard, so cancelling stays on the
            // Cancel button.
            IsPreviousButtonEnabledPerWizard = WizardEventSink.Sender.isPreviousStateEnabled() && !WizardEventSink.Sender.previousStateWillCancel();
            IsCancelButtonEnabled = WizardEventSink.Sender.isCancelEnabled();
            NextButtonLabel = WizardEventSink.Sender.getRecommendedLabelForNextState();
            PreviousButtonLabel = WizardEventSink.Sender.getRecommendedLabelForPreviousState();
        }

        protected virtual void StateUpdate_Event(object sender, EventArgs e)
        {
            if ((WizardEventSink == null ||
                WizardEventSink.Sender == null))
            {
                throw new InvalidOperationException("Wizard event sink not available on controls changed event.");
            }


            // Live updates go only to an existing page. With no page, the update is dropped.
            if (CurrentPage != null)
            {
                CurrentPage.StateUpdate(WizardEventSink.Sender);
            }
        }

        #endregion Model Interaction

        #region Common Page/Wizard Interaction

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Returns false when no transition happened. This includes a disabled Next button and a
        /// missing engine.
        /// </summary>
        public virtual bool MoveNext()
        {
            bool result = false;

            if( WizardEventSink.Sender != null && IsNextButtonEnabled )
            {
                if( CurrentPage != null )
                {
                    // The page is told before the transition so it can push its input into the
                    // engine first.
                    CurrentPage.WizardIsMovingNext();
                }

                TWizard sender = WizardEventSink.Sender;
                result = sender.transitionToNextState();
                if (result == false)
                {
                    // A refused transition while the engine is busy marks the page busy and
                    // refreshes the buttons. This usually disables Next until the engine reports a
                    // change.
                    if (WizardEventSink.Sender.isBusy())
                    {
                        var busyableCurrentPage = CurrentPage as BusyableBodyTextAndTitlePageItem;
                        if (busyableCurrentPage != null)
                        {
                            busyableCurrentPage.IsBusy = true;
                        }
                        UpdateButtonStates();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike MoveNext, this ignores the Next button state. It is meant for a parent driving a
        /// nested wizard.
        /// </summary>
        public virtual bool ForceMoveSubWizardNext()
        {
            if( WizardEventSink.Sender != null )
            {
                if( CurrentPage != null )
                {
                    CurrentPage.WizardIsMovingNext();
                }

                return this.WizardEventSink.Sender.transitionToNextState();
            }

            return false;
        }

        public virtual bool MoveBack()
        {
            bool result = false;

            if( WizardEventSink.Sender != null && IsPreviousButtonEnabled )
            {
                if( CurrentPage != null )
                {
                    CurrentPage.WizardIsMovingPrevious();
                }

                result = WizardEventSink.Sender.transitionToPreviousState();
            }

            return result;
        }

        public virtual bool Cancel()
        {
            bool result = false;

            if( WizardEventSink.Sender != null && IsCancelButtonEnabled )
            {
                if( CurrentPage != null )
                {
                    CurrentPage.WizardIsStopping();
                }

                TWizard sender = WizardEventSink.Sender;
                // A wizard that is already completed is not canceled again. The result stays
                // false.
                if( sender.completed() == false )
                    result = WizardEventSink.Sender.cancel();
            }

            return result;
        }

        /// <summary>
        /// If our wizard paradigm is abort, not cancel.
        /// </summary>
        public void Abort()
        {
            if( WizardEventSink.Sender != null )
            {
                if( CurrentPage != null )
                {
                    CurrentPage.WizardIsStopping();
                }

                TWizard sender = WizardEventSink.Sender;
                if( sender.completed() == false )
                    WizardEventSink.Sender.abort();
            }

            Complete();
        }

        #endregion Common Page/Wizard Interaction

        #region Completion State

        /// <summary>
        /// Defaults to true. Subclasses must set it false on failure paths.
        /// </summary>
        private bool finishedSuccessfully = true;
        /// <summary>
        /// After the Completed event fired, this indicates whether the wizard reached its successful terminal state.
        /// </summary>
        public bool FinishedSuccessfully
        {
            get { return finishedSuccessfully; }
            set { finishedSuccessfully = value; }
        }

        #endregion Completion State

        /// <summary>
        /// If a wizard should have its very own wizard, make it, return true, and call Cancel.
        /// </summary>
        /// <returns>True if we started another wizard, and users should call Cancel, else false.</returns>
        public virtual bool SetupNextWizard()
        {
            return false;
        }

        #region Public Accessors for WizardView

        /// <summary>
        /// Confirmation is asked only in Exit mode, where leaving has no earlier place to return
        /// to.
        /// </summary>
        public bool ShouldConfirmCancel
        {
            get
            {
                return CancelIsExit;
            }
        }

        public string ConfirmCancelMessage
        {
            get
            {
                if (ResourceFinder != null)
                {
                    PresentationStringHelper strings = new PresentationStringHelper(ResourceFinder);
                    // The last string found is cached. If ResourceFinder is later null or the key
                    // is missing, the cached value is returned, or null if nothing was ever found.
                    var s = strings["ConfirmCancelSetupMessage"];
                    if (s != null)
                    {
                        confirmCancelMessage = s;
                    }
                }

                return confirmCancelMessage;
            }
        }

        public string ConfirmCancelTitle
        {
            get
            {
                if (ResourceFinder != null)
                {
                    PresentationStringHelper strings = new PresentationStringHelper(ResourceFinder);
                    var s = strings["ConfirmCancelSetupTitle"];
                    if (s != null)
                    {
                        confirmCancelTitle = s;
                    }
                }

                return confirmCancelTitle;
            }
        }

        #endregion Public Accessors for WizardView

        /// <summary>
        /// Abort when the household state drops below the minimum, or when the network is gone and
        /// this wizard needs it.
        /// </summary>
        public bool ShouldAbortWizardOnHouseholdStateChange(HouseholdState currentHouseholdState)
        {
            return (currentHouseholdState < MinimumRequiredHouseholdState || 
                (!Listener.Singleton.IsNetworkAvailable && !CanRunWithoutNetwork));
        }

        public Actions.RunWizardAction Action { get; set; }

        /// <summary>
        /// The current page tells whether moving on raises a UAC prompt.
        /// </summary>
        public bool NextStateCausesUACPrompt
        {
            get { return CurrentPage != null && CurrentPage.NextStateCausesUACPrompt; }
        }

        /// <summary>
        /// A component page shows the busy spinner while the engine works.
        /// </summary>
        public bool ShowBusySpinner
        {
            get
            {
                var componentPage = CurrentPage as Generic.WizardComponentPageItem;
                return componentPage != null && componentPage.ShowBusySpinner;
            }
        }
    }
}
