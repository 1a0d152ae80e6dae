/*
 * Drives the controller's self-update as a custom sub-wizard over the SCLib interop wizard
 * interface: precheck, download, then launch of the downloaded installer. The parent online update
 * wizard owns the current state; getNextStateID and isStateDone read it through parent.getState
 * and map it across the five state constants declared here. enter must run first, since it stores
 * the parent and publishes this instance in CurrentSubWizard, and exit clears both. In between,
 * DownloadProgressBarPageItem calls GetUpdateUrl and then DownloadSucceeded or DownloadFailed,
 * recording the outcome the started state needs in order to advance.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using Welratra.Controller.Desktop.Update;
    using Welratra.SCLib.Interop;

    public class SelfOnlineUpdateSubWizard : SCICustomSubWizardSwigBase
    {
        /// <summary>
        /// State IDs owned by this sub-wizard; enter returns the first one, and the parent reports
        /// the current one through getState.
        /// </summary>
        private const int UpdatePrecheckState = 4096;
        private const int UpdateRunningMultipleUsersState = 4097;
        private const int UpdateStartedState = 4098;
        private const int UpdateDownloadFailedState = 4099;
        private const int UpdateOnlineCompleteState = 4100;

        private SCIOnlineUpdateWizard parent;
        private SCIPropertyBag propertyBag;
        /// <summary>
        /// Null until the download outcome is recorded, then true or false; getNextStateID refuses
        /// to leave the started state while it is null.
        /// </summary>
        private bool? installerIsDownloaded = null;

        public FrameworkElement ResourceFinder { get; set; }
        public OnlineUpdateWizardViewModel WizardViewModel { get; set; }

        /// <summary>
        /// Set by enter and cleared by exit, so other code can reach the active instance only while
        /// the sub-wizard is entered.
        /// </summary>
        public static SelfOnlineUpdateSubWizard CurrentSubWizard { get; set; }

        /// <summary>
        /// Constructs a self online update wizard.
        /// </summary>
        public SelfOnlineUpdateSubWizard(FrameworkElement resourceFinder)
        {
            // Created once per instance and handed out unchanged by getPropertyBag.
            this.propertyBag = sclib.createPropertyBag();
            this.parent = null;
            this.ResourceFinder = resourceFinder;
        }

        /// <summary>
        /// Adds the current wizard as a custom sub wizard.
        /// </summary>
        public override int enter( SCIWizard pParentWizard )
        {
            // Keeps the parent's online-update interface, on which every later state query, URL
            // request and saveUpdateState call depends.
            this.parent = pParentWizard.QueryInterface<SCIOnlineUpdateWizard>();
            CurrentSubWizard = this;
            return UpdatePrecheckState;
        }

        /// <summary>
        /// Called when the sub wizard is done.
        /// </summary>
        public override void exit()
        {
            this.parent = null;
            CurrentSubWizard = null;
        }

        public override void onSubWizardStateTransition(int lNewStateID)
        {
            if (this.parent == null)
            {
                throw new InvalidOperationException("parent is null at getNextStateID");
            }

            // Only the complete state acts here: it passes the saved installer path, together with
            // the wizard's title, progress texts and button labels, to
            // LaunchUtility.UpdateController. Every other state does nothing.
            int state = parent.getState();
            if (state == UpdateOnlineCompleteState)
            {
                // this sets everything up.
                if (string.IsNullOrEmpty(this.InstallerLocation))
                {
                    // An empty path here means DownloadSucceeded never ran, since it is the only
                    // place that sets InstallerLocation.
                    throw new InvalidOperationException("No installer location saved.");
                }

                LaunchUtility.UpdateController(this.InstallerLocation,
                                               this.WizardViewModel.Title,
                                               SelfOnlineUpdateUpdateProgress,
                                               SelfOnlineUpdateUpdatingController,
                                               SelfOnlineUpdateCautionText,
                                               this.WizardViewModel.NextButtonLabel,
                                               this.WizardViewModel.CancelButtonLabel);
            }
        }

        public override int getNextStateID()
        {
            if( this.parent == null )
            {
                throw new InvalidOperationException( "parent is null at getNextStateID" );
            }

            // Example traces: from the precheck state with another same-named process running, the
            // result is the multiple-users state, and otherwise the started state. From the
            // started state, the result is the complete state after DownloadSucceeded and the
            // failed state after DownloadFailed. Each of the three terminal states returns
            // SC_WIZSTATE_SUBWIZ_COMPLETE, and any other state throws.
            int state = this.parent.getState();
            switch (state)
            {
                case UpdatePrecheckState:
                    if (IsRunningOnAnotherUser())
                    {
                        return UpdateRunningMultipleUsersState;
                    }
                    else
                    {
                        return UpdateStartedState;
                    }

                case UpdateStartedState:
                    // Asking for the next state before the download page has reported success or
                    // failure is a sequencing error, so it throws.
                    if( !this.installerIsDownloaded.HasValue )
                    {
                        throw new InvalidOperationException( "Cannot get the next state for the self online update sub wizard because download completion was not recorded." );
                    }
                    else if( this.installerIsDownloaded.Value )
                    {
                        return UpdateOnlineCompleteState;
                    }
                    else
                    {
                        return UpdateDownloadFailedState;
                    }

                case UpdateRunningMultipleUsersState:
                case UpdateDownloadFailedState:
                case UpdateOnlineCompleteState:
                    return sclib.SC_WIZSTATE_SUBWIZ_COMPLETE;

                default:
                    throw new InvalidOperationException( "Invalid state for the self online update sub wizard" );
            }
        }

        private bool IsRunningOnAnotherUser()
        {

            // Looks for any other process on this machine that has the current process's name; a
            // single match, whoever owns it, counts as another running instance.
            Process current = Process.GetCurrentProcess();
            if (current != null)
            {
                foreach (Process process in Process.GetProcessesByName(current.ProcessName))
                {
                    // The current process is always among the same-named processes, so it is
                    // excluded by comparing IDs.
                    if (process != null && process.Id != current.Id)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Indicates whether the controller is permitted to make a state transition to the next state.  
        /// It's always OK to make such a transition from this wizard.
        /// </summary>
        /// <returns>true</returns>
        public override bool canClientTransitionToNextState()
        {
            return true;
        }

        public override bool canClientTransitionToPreviousState()
        {
            // Back navigation is refused in every state, and canClientCancelWizard likewise
            // refuses cancellation.
            return false;
        }

        public override bool canClientCancelWizard()
        {
            return false;
        }

        /// <summary>
        /// Indicates whether the current state is done, or whether the client should activate the subwizard to move into another state.  States
        /// that the controller does not handle on its own should return false.
        /// </summary>
        /// <returns>true if the state does not require the controller to take action, false otherwise</returns>
        public override bool isStateDone()
        {
            // Without a parent, no state counts as done; the started state and any unrecognised
            // state also report not done.
            if (this.parent != null)
            {
                int state = this.parent.getState();
                switch (state)
                {
                    case UpdateRunningMultipleUsersState:
                    case UpdateDownloadFailedState:
                    case UpdateOnlineCompleteState:
                        return true;

                    case UpdateStartedState:
                    default:
                        return false;
                }
            }
            return false;
        }

        public override SCIPropertyBag getPropertyBag()
        {
            return this.propertyBag;
        }

        public override SCIEnumerator getWizardComponents()
        {
            // No components, string inputs or event handling are provided, and no state is skipped
            // when going back.
            return null;
        }

        public override void raiseEvent( string eventName )
        {
        }

        public override SCIStringInput getStringInput( SCIWizard.WizInputSelection input )
        {
            return null;
        }

        public override bool skipStateOnBacktracking()
        {
            return false;
        }

        public string DownloadFailedTitle
        {
            get
            {
                // Each text property looks up its key through ResourceFinder on every read.
                // TryFindResource yields null for a missing key and the as-cast yields null for a
                // non-string resource, so callers must handle null.
                if( this.ResourceFinder != null )
                {
                    return this.ResourceFinder.TryFindResource( "SelfOnlineUpdateDownloadFailedTitle" ) as string;
                }
                else
                {
                    return null;
                }
            }
        }

        public string DownloadFailureMessage
        {
            get
            {
                if( this.ResourceFinder != null )
                {
                    return this.ResourceFinder.TryFindResource( "SelfOnlineUpdateDownloadFailed" ) as string;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Set only by DownloadFailed, from the details that DownloadProgressBarPageItem assembled
        /// for the failure.
        /// </summary>
        public string DownloadFailureDetails
        {
            get;
            private set;
        }

        public string DownloadSucceededTitle
        {
            get
            {
                if( this.ResourceFinder != null )
                {
                    return this.ResourceFinder.TryFindResource( "SelfOnlineUpdateDownloadSucceededTitle" ) as string;
                }
                else
                {
                    return null;
                }
            }
        }

        public string DownloadSucceededMessage
        {
            get
            {
                if( this.ResourceFinder != null )
                {
                    return this.ResourceFinder.TryFindResource( "SelfOnlineUpdateDownloadSucceeded" ) as string;
                }
                else
                {
                    return null;
                }
            }
        }

        public string RunningOnMultipleUsersTitle
        {
            get
            {
                if (this.ResourceFinder != null)
                {
                    return this.ResourceFinder.TryFindResource("SelfOnlineUpdateRunningOnMultipleUsersTitle") as string;
                }
                else
                {
                    return null;
                }
            }
        }

        public string RunningOnMultipleUsersLine1
        {
            get
            {
                if (this.ResourceFinder != null)
                {
                    return this.ResourceFinder.TryFindResource("SelfOnlineUpdateRunningOnMultipleUsersLine1") as string;
                }
                else
                {
                    return null;
                }
            }
        }

        public string RunningOnMultipleUsersLine2
        {
            get
            {
                if (this.ResourceFinder != null)
                {
                    return this.ResourceFinder.TryFindResource("SelfOnlineUpdateRunningOnMultipleUsersLine2") as string;
                }
                else
                {
                    return null;
                }
            }
        }

        public string InstallerLocation
        {
            get;
            private set;
        }

        public void DownloadSucceeded(string fileLocation)
        {
            // Throws outside enter and exit, because the parent is needed to save the update
            // state.
            if (this.parent == null)
            {
                throw new InvalidOperationException("parent is null at SaveState");
            }

            // The path is stored and the parent's update state saved before the flag is set, so if
            // saveUpdateState throws, installerIsDownloaded keeps its previous value and the
            // outcome stays unrecorded.
            this.InstallerLocation = fileLocation;
            this.parent.saveUpdateState();
            this.installerIsDownloaded = true;
        }

        public void DownloadFailed(string failureDetails)
        {
            // Needs no parent. It exposes the details through DownloadFailureDetails and sends the
            // started state on to UpdateDownloadFailedState.
            this.DownloadFailureDetails = failureDetails;
            this.installerIsDownloaded = false;
        }

        public string GetUpdateUrl()
        {
            // Reads the URL from the parent, so it must be called after enter;
            // DownloadProgressBarPageItem calls it in its constructor before starting the
            // download.
            if (this.parent == null)
            {
                throw new InvalidOperationException("parent is null at SaveState");
            }

            return this.parent.getOnlineUpdateURL();
        }

        public string SelfOnlineUpdateUpdateProgress
        {
            get 
            {
                // This text and the two after it are passed to LaunchUtility.UpdateController once
                // the complete state is reached.
                if (this.ResourceFinder != null)
                {
                    return this.ResourceFinder.TryFindResource("SelfOnlineUpdateUpdateProgress") as string;
                }
                else
                {
                    return null;
                }
            }
        }

        public string SelfOnlineUpdateUpdatingController
        {
            get
            {
                if (this.ResourceFinder != null)
                {
                    return this.ResourceFinder.TryFindResource("SelfOnlineUpdateUpdatingController") as string;
                }
                else
                {
                    return null;
                }
            }
        }

        public string SelfOnlineUpdateCautionText
        {
            get
            {
                if (this.ResourceFinder != null)
                {
                    return this.ResourceFinder.TryFindResource("SelfOnlineUpdateCautionText") as string;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
