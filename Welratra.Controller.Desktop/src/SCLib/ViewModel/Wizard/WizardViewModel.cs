using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Welratra.Controller.Desktop.Utilities;
using Welratra.Controller.Desktop.Actions;
using Welratra.Controller.Desktop.SCLib.ViewModel;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// None maps to ACTION_CHOOSE, not to a separate empty state.
    /// </summary>
    public enum FirewallConfigurationSubWizardState
    {
        None = FirewallSubWizardState.ACTION_CHOOSE,
        ConfigureRequiredNotice = FirewallSubWizardState.CONFIGURE_REQUIRED_NOTICE,
        ConfigureComplete = FirewallSubWizardState.CONFIGURE_COMPLETE
    };
    /// <summary>
    /// A helper class that wraps an SCINewWizController.  This abstracts away the construction and presentation of the wizard UI.
    /// </summary>
    public interface IWizardViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts the wizard; IsRunning reports the result.
        /// </summary>
        void Run();

        /// <summary>
        /// Needs to advance the wizard, likely calls SCINewWizardController.OnSubWizComplete above
        /// </summary>
        /// <returns></returns>
        bool MoveNext();

        // These are states the UI cannot do, are they so involved we don't want to build the UI and spin up threads at the controller layer for them?
        bool MoveBack();

        /// <summary>
        /// Cancel wiz
        /// </summary>
        /// <returns></returns>
        bool Cancel();

        /// <summary>
        /// Unlike Cancel, returns no result.
        /// </summary>
        void Abort();

        /// <summary>
        /// Cleanup after the engine reports completed(); raises Completed.
        /// </summary>
        void Complete();

        /// <summary>
        /// Currently does nothing, as a unhandled state change event should use the same basic mechanisms already in place for the View.
        /// </summary>
        NotifyItem CurrentNotification { get; }

        /// <summary>
        /// Stub for the future to indicate a change occurred we (UI) didn't cause
        /// </summary>
        event EventHandler NotificationOccurred;

        /// <summary>
        /// Maybe move to action?
        /// </summary>
        event EventHandler Completed;
        /// <summary>
        /// Completed fires as IsCompleted becomes true; IsCanceled tells a canceled end apart.
        /// </summary>
        bool IsCompleted { get; }
        bool IsCanceled { get; }
        bool IsRunning { get; }
        /// <summary>
        /// Indicates sub wiz is done, may now advance
        /// </summary>
        bool IsStateDone { get; }

        /// <summary>
        /// Title shown for the wizard as a whole.
        /// </summary>
        string Title { get; }
        /// <summary>
        /// The current wizard page to show in the (desktop) UI, generated from the actual wizard state.  May be null
        /// </summary>
        AbstractWizardPageItem CurrentPage { get; }

        /// <summary>
        /// Some UI flows are managed by a secondary wizard, call this to re-display the UI for the current page of the main wizard.
        /// </summary>
        /// <param name="lastNestedPage">The page being resumed from.</param>
        void ResumeFromNestedWizard(AbstractWizardPageItem lastNestedPage);

        // Controls on some states, for change password prompts
        bool IsNextButtonEnabled { get; }
        /// <summary>
        /// Labels change per state, so bind them rather than fixing them in the view.
        /// </summary>
        string NextButtonLabel { get; }

        bool IsPreviousButtonEnabled { get; }
        string PreviousButtonLabel { get; }
        Visibility PreviousButtonVisibility { get; }

        bool IsCancelButtonEnabled { get; }
        string CancelButtonLabel { get; }

        /// <summary>
        /// Settable so the view can record the outcome.
        /// </summary>
        bool FinishedSuccessfully { get; set; }
        /// <summary>
        /// When true, the cancel button ends the wizard as an exit.
        /// </summary>
        bool CancelIsExit { get; set; }

        /// <summary>
        /// Should the wizard prompt the user for confimation when they select cance?.
        /// </summary>
        bool ShouldConfirmCancel { get; }

        /// <summary>
        /// Title of the 'are you sure you want to cancel?' dialog.
        /// </summary>
        string ConfirmCancelTitle { get; }

        /// <summary>
        /// Message of the 'are you sure you want to cancel?' dialog.
        /// </summary>
        string ConfirmCancelMessage { get;  }

        /// <summary>
        /// Lets the view warn before a step that raises a UAC prompt.
        /// </summary>
        bool NextStateCausesUACPrompt { get; }
        bool ShowBusySpinner { get; }

        /// <summary>
        /// Does the current state contain anything for the UI to do, show, etc?
        /// A quick order of business and error page may be pushed straight through
        /// </summary>
        bool StateHasUI();

        /// <summary>
        /// Set by the view before pages are built.
        /// </summary>
        FrameworkElement ResourceFinder { get; set; }

        /// <summary>
        /// Returns whether the given household state requires the running wizard to stop.
        /// </summary>
        bool ShouldAbortWizardOnHouseholdStateChange(HouseholdState currentHouseholdState);

        // temporary
        RunWizardAction Action { get; set; }
    }
}
