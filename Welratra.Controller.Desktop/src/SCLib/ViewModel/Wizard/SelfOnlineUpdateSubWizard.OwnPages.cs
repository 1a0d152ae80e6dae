/*
 * Drives the self online update step of a parent wizard: on entry it either stops at a page saying
 * another process runs the same executable, or starts downloading the installer from the URL the
 * parent holds and shows a progress page. Progress, completion and failure come back as events
 * from the shared UpdateDownloadManager instance; only events for this sub wizard's URL are
 * handled, and the completion and failure handlers unsubscribe and call End. End queues the
 * outcome onto the dispatcher captured at construction. There, success records the installer path,
 * raises the save event and launches the update controller, while failure records the details. The
 * parent is then moved on, and getNextStateID picks completion or the failed page from the
 * recorded outcome.
 */
using System;
using System.Diagnostics;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.Update;
using System.Windows;
using Welratra.Controller.Desktop.Support;
using System.Windows.Threading;
using Welratra.Controller.Desktop.Utilities;
using System.Diagnostics.Contracts;
using Welratra.Controller.Desktop.Logging;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// The download outcome is kept in fields written by the manager's event handlers and by End,
    /// and read by the wizard callbacks, so those callbacks give the final answer only after End's
    /// queued work has run.
    /// </summary>
    public class SelfOnlineUpdateSubWizard : SCICustomSubWizardSwigBase
    {
        /// <summary>
        /// Set by enter and cleared by exit; getNextStateID, onSubWizardStateTransition,
        /// DownloadSucceeded and GetUpdateUrl throw InvalidOperationException while it is null.
        /// </summary>
        SCIWizard parent;
        SCIPropertyBag propertyBag;
        /// <summary>
        /// Null until End's queued work records an outcome, then true after DownloadSucceeded or
        /// false after DownloadUpdateFailed; getNextStateID throws while it is still null.
        /// </summary>
        bool? installerIsDownloaded;
        int progressValue;
        bool downloadFailed;
        /// <summary>
        /// Path handed over by the completed event and passed by End to DownloadSucceeded, which
        /// stores it as InstallerLocation.
        /// </summary>
        string localFileLocation;
        /// <summary>
        /// Text built by the failure handler from the failure reason, copied into
        /// DownloadFailureDetails by End through DownloadUpdateFailed.
        /// </summary>
        string downloadErrorDetails;
        /// <summary>
        /// Taken from GetUpdateUrl in enter; the manager is shared, so each handler ignores events
        /// whose URL differs from this one.
        /// </summary>
        string updateUrl;
        /// <summary>
        /// Dispatcher of the thread that constructed this object; End queues its work on it.
        /// </summary>
        Dispatcher dispatcher;
        /// <summary>
        /// Cached progress page, so repeated getWizardComponents calls during the download return
        /// the same components and the progress component the handler updates belongs to what was
        /// returned.
        /// </summary>
        SCIEnumerator currentDownloadScreenComponents;
        /// <summary>
        /// Property bag of the progress component on the cached page; the progress handler writes
        /// the percentage into it.
        /// </summary>
        SCIPropertyBag progressComponent;
        /// <summary>
        /// Set by WizardIsStopping so that End records a failure but does not move the parent to
        /// the next state.
        /// </summary>
        bool wizardStoppedDuringDownload;

        public System.Windows.FrameworkElement ResourceFinder { get; set; }

        /// <summary>
        /// Set to the instance in enter and cleared in exit.
        /// </summary>
        public static SelfOnlineUpdateSubWizard CurrentSubWizard { get; set; }

        /// <summary>
        /// Subscribes to the three events of the shared download manager here, at construction
        /// rather than in enter, and captures the current thread's dispatcher for End; the bag
        /// returned by getPropertyBag is created once here.
        /// </summary>
        public SelfOnlineUpdateSubWizard(FrameworkElement resourceFinder)
        {
            this.propertyBag = sclib.createPropertyBag();
            this.parent = null;
            this.ResourceFinder = resourceFinder;
            this.dispatcher = Dispatcher.CurrentDispatcher;
            UpdateDownloadManager updateManager = UpdateDownloadManager.getInstance();
            updateManager.UpdateDownloadCompleted += new UpdateDownloadManager.UpdateDownloadCompletedEventHandler(updateManager_UpdateDownloadCompleted);
            updateManager.UpdateDownloadFailed += new UpdateDownloadManager.UpdateDownloadFailedEventHandler(updateManager_UpdateDownloadFailed);
            updateManager.UpdateDownloadProgressChanged += new UpdateDownloadManager.UpdateDownloadProgressChangedEventHandler(updateManager_UpdateDownloadProgressChanged);
        }

        [ContractInvariantMethod]
        private void ContractInvariants()
        {
        }

        public override int enter(SCIWizard pParentWizard)
        {
            CurrentSubWizard = this;
            this.parent = pParentWizard;

            // If another process runs the same executable, no download is started and the wizard
            // goes straight to the multiple-users page, a done state whose next state is
            // completion.
            if (IsRunningOnAnotherUser())
            {
                return sclib.SC_WIZSTATE_SELF_UPDATE_RUNNING_ON_MULTIPLE_USERS;
            }

            UpdateDownloadManager updateManager = UpdateDownloadManager.getInstance();
            // The URL is stored before the download is started so the handlers can match the
            // events for it against this.updateUrl.
            this.updateUrl = GetUpdateUrl();
            updateManager.StartUpdateDownload(this.updateUrl);
            return sclib.SC_WIZSTATE_SELF_ONLINE_UPDATE;
        }

        public override void exit()
        {
            // Stops handling the manager's events, so nothing calls into this object through them
            // once parent is cleared.
            UnsubscribeFromDownloadManager();
            this.parent = null;
            CurrentSubWizard = null;
        }

        /// <summary>
        /// Passes the saved installer path, the parent's recommended title, the progress and
        /// caution texts, the label for the next state and the cancel label to
        /// LaunchUtility.UpdateController; an unset or empty InstallerLocation throws before
        /// anything is launched.
        /// </summary>
        private void launchUpdateController()
        {
            if (String.IsNullOrEmpty(this.InstallerLocation))
                throw new InvalidOperationException("No installer location saved.");
            LaunchUtility.UpdateController(this.InstallerLocation,
                                           parent.getRecommendedTitle(),
                                           SelfOnlineUpdateUpdateProgress,
                                           SelfOnlineUpdateUpdatingController,
                                           SelfOnlineUpdateCautionText,
                                           parent.getRecommendedLabelForNextState(),
                                           FindResource("CancelButtonLabel"));
        }

        public override void onSubWizardStateTransition(int lNewStateID)
        {
            if (this.parent == null)
            {
                throw new InvalidOperationException("parent is null at getNextStateID");
            }
            // Dropping the cached progress page while the parent is in the online update state
            // makes the next getWizardComponents call build a fresh one, which also resets
            // ProgressValue to 0.
            if (parent.getState() == sclib.SC_WIZSTATE_SELF_ONLINE_UPDATE)
            {
                currentDownloadScreenComponents = null;
            }
        }

        public override int getNextStateID()
        {
            if (this.parent == null)
            {
                throw new InvalidOperationException("parent is null at getNextStateID");
            }

            switch (parent.getState())
            {
                case sclib.SC_WIZSTATE_SELF_ONLINE_UPDATE:
                    // Reached from End's transitionToNextState: the outcome recorded there chooses
                    // completion after a successful download or the failed page otherwise, and a
                    // null value means no outcome has been recorded yet.
                    if (!this.installerIsDownloaded.HasValue)
                        throw new InvalidOperationException("Cannot get the next state for the self online update sub wizard because download completion was not recorded.");
                    else if (this.installerIsDownloaded.Value)
                        return sclib.SC_WIZSTATE_SUBWIZ_COMPLETE;
                    else
                        return sclib.SC_WIZSTATE_SELF_ONLINE_UPDATE_FAILED;

                // Both terminal pages lead straight to completion.
                case sclib.SC_WIZSTATE_SELF_UPDATE_RUNNING_ON_MULTIPLE_USERS:
                case sclib.SC_WIZSTATE_SELF_ONLINE_UPDATE_FAILED:
                    return sclib.SC_WIZSTATE_SUBWIZ_COMPLETE;

                // Any other state, including 0, does not belong to this sub wizard.
                case 0:
                default:
                    throw new InvalidOperationException("Invalid state for the self online update sub wizard");
            }
        }

        /// <summary>
        /// Looks for another process with the same process name and the same main module path as
        /// this one. For example, with two processes of this name, the one with this Id is skipped
        /// and the other counts only if its MainModule.FileName matches or cannot be read.
        /// </summary>
        bool IsRunningOnAnotherUser()
        {
            Process currentProcess = Process.GetCurrentProcess();
            if (currentProcess != null)
            {
                Process[] procs = Process.GetProcessesByName(currentProcess.ProcessName);
                foreach (Process proc in procs)
                {
                    // A same-named process at a different path does not count and the loop moves
                    // on.
                    if (proc != null && proc.Id != currentProcess.Id)
                    {
                        try
                        {
                            if (proc.MainModule.FileName == currentProcess.MainModule.FileName)
                                return true;
                        }
                        catch
                        {
                            // We don't have permission to check the other process, so it is very probably
                            // running as another user.
                            return true;
                        }
                    }
                }
            }
            // Also reached when no other process of this name exists.
            return false;
        }

        public override bool canClientTransitionToNextState()
        {
            return true;
        }

        /// <summary>
        /// Back and cancel are off in every state; getWizardPageProperties turns these answers into
        /// the button flags.
        /// </summary>
        public override bool canClientTransitionToPreviousState()
        {
            return false;
        }

        public override bool canClientCancelWizard()
        {
            return false;
        }

        /// <summary>
        /// Only the two terminal pages count as done; the download page is left by End moving the
        /// parent on. Without a parent the answer is false.
        /// </summary>
        public override bool isStateDone()
        {
            if (this.parent != null)
            {
                int state = this.parent.getState();
                if (state == sclib.SC_WIZSTATE_SELF_UPDATE_RUNNING_ON_MULTIPLE_USERS ||
                    state == sclib.SC_WIZSTATE_SELF_ONLINE_UPDATE_FAILED)
                    return true;
                else
                    return false;
            }
            return false;
        }

        public override SCIPropertyBag getPropertyBag()
        {
            return this.propertyBag;
        }

        public override SCIPropertyBag getWizardPageProperties()
        {
            // A new bag is built on each call; the right button reads Done on the terminal pages
            // and Next otherwise.
            SCIPropertyBag tempBag = sclib.createPropertyBag();
            PresentationStringHelper resources = new PresentationStringHelper(ResourceFinder);
            tempBag.setStrProp(sclib.WIZARD_PAGE_RIGHT_BUTTON_LABEL, this.isStateDone() ? resources["NormalWizardDoneButtonLabel"] : resources["NormalWizardNextButtonLabel"]);
            tempBag.setStrProp(sclib.WIZARD_PAGE_LEFT_BUTTON_LABEL, resources["NormalWizardBackButtonLabel"]);
            tempBag.setBoolProp(sclib.WIZARD_PAGE_RIGHT_BUTTON_ENABLED, this.canClientTransitionToNextState());
            tempBag.setBoolProp(sclib.WIZARD_PAGE_LEFT_BUTTON_ENABLED, this.canClientTransitionToPreviousState());
            tempBag.setBoolProp(sclib.WIZARD_PAGE_CANCEL_ENABLED, this.canClientCancelWizard());
            tempBag.setBoolProp(sclib.WIZARD_PAGE_IS_PRESENTATION_RECOMMENDED, true);
            // During the download the right button is disabled, overriding
            // canClientTransitionToNextState, so the page is only left through End's transition.
            if (parent.getState() == sclib.SC_WIZSTATE_SELF_ONLINE_UPDATE)
            {
                tempBag.setBoolProp(sclib.WIZARD_PAGE_RIGHT_BUTTON_ENABLED, false);
            }
            return tempBag;
        }

        public override SCIEnumerator getWizardComponents()
        {
            // States other than the three pages of this sub wizard give null.
            int state = parent.getState();
            switch (state)
            {
                case sclib.SC_WIZSTATE_SELF_UPDATE_RUNNING_ON_MULTIPLE_USERS:
                    return GetRunningOnMultipleUsersComponents();
                case sclib.SC_WIZSTATE_SELF_ONLINE_UPDATE:
                    return GetDownloadInProgressComponents();
                case sclib.SC_WIZSTATE_SELF_ONLINE_UPDATE_FAILED:
                    return GetDownloadFailedComponents();
                default:
                    return null;
            }
        }

        private SCIEnumerator GetRunningOnMultipleUsersComponents()
        {
            SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();
            string title = this.RunningOnMultipleUsersTitle;
            builder.addTitleComponent(title);
            title = this.RunningOnMultipleUsersLine1;
            builder.addTextComponent(title);
            title = this.RunningOnMultipleUsersLine2;
            builder.addTextComponent(title);
            return builder.getEnumerator();
        }

        private SCIEnumerator GetDownloadInProgressComponents()
        {
            // Returns the cached enumerator while it is set, so the progress component built below
            // is reused across redraws.
            if (this.currentDownloadScreenComponents != null)
                return this.currentDownloadScreenComponents;

            SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

            string title = this.SelfOnlineUpdateUpdateProgress;
            builder.addTitleComponent(title);

            title = this.SelfOnlineUpdateCautionText;
            builder.addTextComponent(title);
            // Progress starts at 0 each time the page is built, and the bag from
            // addProgressComponent is kept so the progress handler can update it.
            ProgressValue = 0;
            this.progressComponent = builder.addProgressComponent(ProgressValue);

            title = this.SelfOnlineUpdateDownloadingController;
            builder.addTextComponent(title);

            title = this.SelfOnlineUpdateAfterCompleteText;
            // The closing text is pinned to the bottom of the page.
            builder.addTextComponent(title).setBoolProp(sclib.WIZARD_COMPONENT_KEY_PIN_BOTTOM, true);

            this.currentDownloadScreenComponents = builder.getEnumerator();
            return builder.getEnumerator();
        }

        private SCIEnumerator GetDownloadFailedComponents()
        {
            SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();
            string title = this.DownloadFailedTitle;
            builder.addTitleComponent(title);
            title = this.DownloadFailureMessage;
            builder.addTextComponent(title);
            // DownloadFailureDetails is set by DownloadUpdateFailed in End before the parent moves
            // to this state.
            title = this.DownloadFailureDetails;
            builder.addTextComponent(title);
            return builder.getEnumerator();
        }

        public override void raiseEvent(string eventName)
        {
        }

        public override SCIStringInput getStringInput(SCIWizard.WizInputSelection input)
        {
            return null;
        }

        public override bool skipStateOnBacktracking()
        {
            return false;
        }

        /// <summary>
        /// Each text property returns null with no ResourceFinder, and also null when the resource
        /// is missing or not a string.
        /// </summary>
        public string DownloadFailedTitle
        {
            get
            {
                if (this.ResourceFinder == null)
                    return null;

                return ResourceFinder.TryFindResource("SelfOnlineUpdateDownloadFailedTitle") as String;
            }
        }

        public string DownloadFailureMessage
        {
            get
            {
                if (ResourceFinder == null)
                    return null;

                return ResourceFinder.TryFindResource("SelfOnlineUpdateDownloadFailed") as String;
            }
        }

        /// <summary>
        /// Set only by DownloadUpdateFailed.
        /// </summary>
        public string DownloadFailureDetails { get; private set; }

        public string RunningOnMultipleUsersTitle
        {
            get
            {
                if (ResourceFinder == null)
                    return null;
                return ResourceFinder.TryFindResource("SelfOnlineUpdateRunningOnMultipleUsersTitle") as String;
            }
        }

        public string RunningOnMultipleUsersLine1
        {
            get
            {
                if (this.ResourceFinder == null)
                    return null;

                return ResourceFinder.TryFindResource("SelfOnlineUpdateRunningOnMultipleUsersLine1") as String;
            }
        }

        public string RunningOnMultipleUsersLine2
        {
            get
            {
                if (this.ResourceFinder == null)
                    return null;

                return ResourceFinder.TryFindResource("SelfOnlineUpdateRunningOnMultipleUsersLine2") as String;
            }
        }

        public string SelfOnlineUpdateUpdateProgress
        {
            get
            {
                if (this.ResourceFinder == null)
                    return null;

                return ResourceFinder.TryFindResource("SelfOnlineUpdateUpdateProgress") as String;
            }
        }

        public string SelfOnlineUpdateUpdatingController
        {
            get
            {
                if (this.ResourceFinder == null)
                    return null;

                return ResourceFinder.TryFindResource("SelfOnlineUpdateUpdatingController") as String;
            }
        }

        public string SelfOnlineUpdateCautionText
        {
            get
            {
                if (this.ResourceFinder == null)
                    return null;
                return ResourceFinder.TryFindResource("SelfOnlineUpdateCautionText") as String;
            }
        }

        public string SelfOnlineUpdateDownloadingController
        {
            get
            {
                if (this.ResourceFinder == null)
                    return null;
                return ResourceFinder.TryFindResource("SelfOnlineUpdateDownloadingController") as String;
            }
        }

        public string SelfOnlineUpdateAfterCompleteText
        {
            get
            {
                if (this.ResourceFinder == null)
                    return null;
                return ResourceFinder.TryFindResource("SelfOnlineUpdateAfterCompleteText") as String;
            }
        }

        /// <summary>
        /// The setter only skips writing an equal value and raises nothing, so the progress handler
        /// pushes the value into the progress component itself.
        /// </summary>
        public int ProgressValue
        {
            get { return this.progressValue; }
            set
            {
                if (this.progressValue != value)
                {
                    this.progressValue = value;
                }
            }
        }

        /// <summary>
        /// Set by the failure handler and by WizardIsStopping; End reads it to choose between the
        /// success and failure paths.
        /// </summary>
        public bool DownloadFailed
        {
            get { return this.downloadFailed; }
            set
            {
                if (this.downloadFailed != value)
                {
                    this.downloadFailed = value;
                }
            }
        }

        /// <summary>
        /// Set by DownloadSucceeded before the update controller is launched, because
        /// launchUpdateController throws while it is unset.
        /// </summary>
        public string InstallerLocation { get; private set; }

        #region Update Manager Subwizard specific interface

        /// <summary>
        /// Runs from End on the dispatcher thread. The path is stored first because
        /// launchUpdateController reads it; the parent then gets SAVE_UPDATE_STATE_EVENT and the
        /// outcome is recorded before the launch.
        /// </summary>
        public void DownloadSucceeded(string fileLocation)
        {
            if (this.parent == null)
                throw new InvalidOperationException("parent is null at SaveState");

            this.InstallerLocation = fileLocation;
            this.parent.raiseEvent(sclib.SAVE_UPDATE_STATE_EVENT);
            this.installerIsDownloaded = true;
            launchUpdateController();
        }

        /// <summary>
        /// Records the failure so getNextStateID leads to the failed page, whose third text is
        /// failureDetails.
        /// </summary>
        public void DownloadUpdateFailed(string failureDetails)
        {
            this.DownloadFailureDetails = failureDetails;
            this.installerIsDownloaded = false;
        }

        /// <summary>
        /// Reads the download URL from the parent's online update URL property and throws while no
        /// parent is set.
        /// </summary>
        public string GetUpdateUrl()
        {
            if (this.parent == null)
                throw new InvalidOperationException("parent is null at SaveState");

            return this.parent.getStrProp(sclib.ONLINEUPDATE_WIZPROP_OnlineUpdateURL);
        }

        #endregion Update Manager Subwizard specific interface

        /// <summary>
        /// Only the completion for this.updateUrl is handled: it unsubscribes from all three
        /// events, keeps the downloaded path and leaves the rest to End. DownloadFailed is not
        /// touched here, so End takes the success path unless WizardIsStopping set it.
        /// </summary>
        void updateManager_UpdateDownloadCompleted(string updateUrl, string downloadFilepath)
        {
            if (this.updateUrl == updateUrl)
            {
                UnsubscribeFromDownloadManager();
                this.localFileLocation = downloadFilepath;
                End();
            }
        }

        /// <summary>
        /// Turns the failure reason into the text shown on the failed page and logs it, then marks
        /// the download failed, unsubscribes and calls End. A reason not matched below leaves
        /// downloadErrorDetails as it was.
        /// </summary>
        void updateManager_UpdateDownloadFailed(string updateUrl, UpdateDownloadManager.DownloadError reason, Exception ex)
        {
            if (this.updateUrl == updateUrl)
            {
                if (reason == UpdateDownloadManager.DownloadError.AsyncDownloadConnectionLost)
                {
                    LogManager.Logger.LogError("Download of installer completed with error due to loss of connection.");
                    // SelfOnlineUpdateErrorCode serves as a format string with one argument; the
                    // next two branches fill it with ex.Message, so they expect ex to be set.
                    this.downloadErrorDetails = String.Format(FindResource("SelfOnlineUpdateErrorCode"), "Lost connection with server.");
                }
                else if (reason == UpdateDownloadManager.DownloadError.AsyncDownloadCancelled)
                {
                    LogManager.Logger.LogError(ex, "Download of installer was cancelled.");
                    this.downloadErrorDetails = String.Format(FindResource("SelfOnlineUpdateErrorCode"), ex.Message);
                }
                else if (reason == UpdateDownloadManager.DownloadError.AsyncDownloadFailed)
                {
                    LogManager.Logger.LogError(ex, "Download of installer completed with error.");
                    this.downloadErrorDetails = String.Format(FindResource("SelfOnlineUpdateErrorCode"), ex.Message);
                    // For a WebException whose response has a URI host, the host's addresses are
                    // resolved and logged one per line; a SocketException from the lookup is
                    // logged instead of being thrown.
                    var webException = ex as System.Net.WebException;
                    if (webException != null)
                    {
                        if (webException.Response != null &&
                            webException.Response.ResponseUri != null &&
                            webException.Response.ResponseUri.Host != null)
                        {
                            try
                            {
                                foreach (var ip in System.Net.Dns.GetHostEntry(webException.Response.ResponseUri.Host).AddressList)
                                {
                                    LogManager.Logger.LogError("Download server IP address: " + ip);
                                }
                            }
                            catch (System.Net.Sockets.SocketException)
                            {
                                LogManager.Logger.LogError("Download server IP address unknown");
                            }

                        }
                    }
                }
                else if (reason == UpdateDownloadManager.DownloadError.CouldNotParseUrl)
                {
                    LogManager.Logger.LogError("Could not parse the online update URL.");
                    this.downloadErrorDetails = FindResource("SelfOnlineUpdateInternalErrorUrlParse");
                }
                else if (reason == UpdateDownloadManager.DownloadError.Unknown)
                {
                    LogManager.Logger.LogError("Could not get the online update URL.");
                    this.downloadErrorDetails = FindResource("SelfOnlineUpdateInternalErrorNoUrl");
                }
                else if (reason == UpdateDownloadManager.DownloadError.CouldNotStartDownload ||
                         reason == UpdateDownloadManager.DownloadError.CouldNotMoveTempFile)
                {
                    LogManager.Logger.LogError(ex, "Download of installer failed.");
                    // These two reasons show the exception's own message without any resource text
                    // around it.
                    this.downloadErrorDetails = ex.Message;
                }
                else if (reason == UpdateDownloadManager.DownloadError.BadSignature)
                {
                    LogManager.Logger.LogError(ex, "Download is unsafe.");
                    this.downloadErrorDetails = FindResource("SelfOnlineUpdateInternalErrorUnsafeExecutable");
                }
                // DownloadFailed must be set before End, whose queued work reads it to choose the
                // failure path.
                this.DownloadFailed = true;
                UnsubscribeFromDownloadManager();
                End();
            }
        }

        void updateManager_UpdateDownloadProgressChanged(string updateUrl, int progressPercentage)
        {
            // For this sub wizard's URL, stores the percentage, writes it into the cached progress
            // component if the page has been built, and has the parent fire its state update
            // event; events for other URLs are ignored.
            if (this.updateUrl == updateUrl)
            {
                this.ProgressValue = progressPercentage;
                if (this.progressComponent != null)
                {
                    this.progressComponent.setIntProp(sclib.WIZARD_COMPONENT_KEY_VALUE, this.ProgressValue);
                }
                if (this.parent != null)
                {
                    this.parent.fireStateUpdateEvent();
                }
            }
        }

        /// <summary>
        /// Ends the download as failed. End then records a failure with whatever details were
        /// collected, and because wizardStoppedDuringDownload is set, it does not move the parent
        /// on.
        /// </summary>
        public void WizardIsStopping()
        {
            UnsubscribeFromDownloadManager();
            this.wizardStoppedDuringDownload = true;
            this.DownloadFailed = true;
            End();
        }

        void UnsubscribeFromDownloadManager()
        {
            UpdateDownloadManager updateManager = UpdateDownloadManager.getInstance();
            updateManager.UpdateDownloadCompleted -= updateManager_UpdateDownloadCompleted;
            updateManager.UpdateDownloadFailed -= updateManager_UpdateDownloadFailed;
            updateManager.UpdateDownloadProgressChanged -= updateManager_UpdateDownloadProgressChanged;
        }

        /// <summary>
        /// BeginInvoke queues the work on the dispatcher captured at construction and returns at
        /// once, so the outcome is recorded on that thread whatever thread raised the manager's
        /// event.
        /// </summary>
        void End()
        {
            dispatcher.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
                                                     {
                                                         if (!this.DownloadFailed)
                                                         {
                                                             DownloadSucceeded(this.localFileLocation);
                                                         }
                                                         else
                                                         {
                                                             DownloadUpdateFailed(this.downloadErrorDetails);
                                                             LogManager.Logger.LogError("Download failed. Application will not restart.");
                                                         }
                                                         // After WizardIsStopping the parent stays where it
                                                         // is; otherwise it moves on, and getNextStateID
                                                         // reads the outcome just recorded.
                                                         if (!this.wizardStoppedDuringDownload)
                                                             this.parent.transitionToNextState();
                                                     }), DispatcherPriority.Normal);
        }

        /// <summary>
        /// Unlike the text properties, it falls back to the key itself when there is no
        /// ResourceFinder, so FindResource("CancelButtonLabel") gives "CancelButtonLabel". With a
        /// finder, a missing or non-string resource gives null.
        /// </summary>
        private String FindResource(String key)
        {
            if (ResourceFinder == null)
                return key;
            return ResourceFinder.TryFindResource(key) as string;
        }
    }
}
