namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Threading;
    using Welratra.Controller.Desktop.Logging;
    using Welratra.Controller.Desktop.Update;
    using Welratra.Controller.Desktop.Utilities;

    /// <summary>
    /// Manages a progress bar while the update controller downloads.
    /// </summary>
    class DownloadProgressBarPageItem : AbstractWizardPageItem
    {
        private int progressValue;
        private bool downloadFailed;

        public int ProgressValue
        {
            get
            {
                return this.progressValue;
            }

            set
            {
                if (this.progressValue != value)
                {
                    this.progressValue = value;
                    OnPropertyChanged("ProgressValue");
                }
            }
        }

        public bool DownloadFailed
        {
            get
            {
                return this.downloadFailed;
            }

            set
            {
                if (this.downloadFailed != value)
                {
                    this.downloadFailed = value;
                    OnPropertyChanged("DownloadFailed");
                }
            }
        }

        private OnlineUpdateWizardViewModel wizardViewModel;
        private SelfOnlineUpdateSubWizard subWizard;

        private string localFileLocation;

        private string downloadErrorDetails;

        private string updateUrl;

        private FrameworkElement resourceFinder;
        private Dispatcher dispatcher;
        /// <summary>
        /// Set when the wizard is stopped; the result is still handed to the sub wizard, but the
        /// wizard is not advanced.
        /// </summary>
        private bool wizardStoppedDuringDownload;

        /// <summary>
        /// Initializes a new instance of the DownloadProgressBarPageItem class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public DownloadProgressBarPageItem( OnlineUpdateWizardViewModel wizardViewModel,
                                            SelfOnlineUpdateSubWizard subWizard,
                                            FrameworkElement resourceFinder )
        {
            this.wizardViewModel = wizardViewModel;
            this.subWizard = subWizard;
            this.resourceFinder = resourceFinder;

            // The manager is shared, so the handlers are removed again in
            // UnsubscribeFromDownloadManager once this page is finished.
            UpdateDownloadManager manager = UpdateDownloadManager.getInstance();
            manager.UpdateDownloadCompleted += new UpdateDownloadManager.UpdateDownloadCompletedEventHandler( updateManager_UpdateDownloadCompleted );
            manager.UpdateDownloadFailed += new UpdateDownloadManager.UpdateDownloadFailedEventHandler( updateManager_UpdateDownloadFailed );
            manager.UpdateDownloadProgressChanged += new UpdateDownloadManager.UpdateDownloadProgressChangedEventHandler( updateManager_UpdateDownloadProgressChanged );
            // Captured on the constructing thread so End can marshal the result back to it,
            // whatever thread the manager raises events on.
            this.dispatcher = Dispatcher.CurrentDispatcher;

            // The URL is stored because the shared manager's events are filtered by URL; events
            // for any other download are ignored.
            this.updateUrl = this.subWizard.GetUpdateUrl();

            // download the installer from the Update URL
            manager.StartUpdateDownload( this.updateUrl );
        }

        /// <summary>
        /// Handler for updateManager.UpdateDownloadCompleted
        /// </summary>
        /// <param name="updateUrl">string: the URL associated with the downloaded file</param>
        /// <param name="downloadFilepath">string: the downloadFilepath to the downloaded update</param>
        private void updateManager_UpdateDownloadCompleted( string updateUrl, string downloadFilepath )
        {
            if( this.updateUrl == updateUrl )
            {
                UnsubscribeFromDownloadManager();
                this.localFileLocation = downloadFilepath;
                End();
            }
        }

        private void updateManager_UpdateDownloadFailed( string updateUrl, UpdateDownloadManager.DownloadError reason, Exception ex )
        {
            if( this.updateUrl == updateUrl )
            {
                if( reason == UpdateDownloadManager.DownloadError.AsyncDownloadConnectionLost )
                {
                    LogManager.Logger.LogError( "Download of installer completed with error due to loss of connection." );
                    // The resource is used as a format string with one argument; when the finder
                    // is missing, FindResource returns the key itself instead.
                    this.downloadErrorDetails = string.Format( FindResource( "SelfOnlineUpdateErrorCode" ), "Lost connection with server." );
                }
                else if( reason == UpdateDownloadManager.DownloadError.AsyncDownloadCancelled )
                {
                    // this is from a user cancel.  While we hope this never happens, it still can if the server hangs.
                    LogManager.Logger.LogError( ex, "Download of installer was cancelled." );
                    this.downloadErrorDetails = string.Format( FindResource( "SelfOnlineUpdateErrorCode" ), ex.Message );
                }
                else if( reason == UpdateDownloadManager.DownloadError.AsyncDownloadFailed )
                {
                    LogManager.Logger.LogError( ex, "Download of installer completed with error." );
                    this.downloadErrorDetails = string.Format( FindResource( "SelfOnlineUpdateErrorCode" ), ex.Message );

                    // Resolve the download server's IP addresses for debugging.
                    System.Net.WebException webException = ex as System.Net.WebException;
                    if (webException != null && webException.Response != null)
                    {
                        // A DNS failure here is only logged, so DownloadFailed is still set and
                        // End still runs.
                        try
                        {
                            System.Net.IPHostEntry entry = System.Net.Dns.GetHostEntry(webException.Response.ResponseUri.Host);
                            foreach (System.Net.IPAddress address in entry.AddressList)
                            {
                                LogManager.Logger.LogError("Download server IP address: " + address.ToString());
                            }
                        }
                        catch (Exception dnsException)
                        {
                            LogManager.Logger.LogError(dnsException, "Could not resolve the download server's IP addresses.");
                        }
                    }
                }
                else if( reason == UpdateDownloadManager.DownloadError.CouldNotParseUrl )
                {
                    // this happens if we get an invalid URL from our server.
                    LogManager.Logger.LogError( "Could not parse the online update URL." );

                    // This is a string the user will probably never see, so use a generic message.
                    this.downloadErrorDetails = FindResource( "SelfOnlineUpdateInternalErrorUrlParse" );
                }
                else if( reason == UpdateDownloadManager.DownloadError.BadUrlArgument )
                {
                    // This is a bug, and should not happen.
                    LogManager.Logger.LogError( "Could not get the online update URL." );

                    // This is a string the user will probably never see, so use a generic message.
                    this.downloadErrorDetails = FindResource( "SelfOnlineUpdateInternalErrorNoUrl" );

                }
                else if( reason == UpdateDownloadManager.DownloadError.CouldNotStartDownload || reason == UpdateDownloadManager.DownloadError.CouldNotMoveTempFile )
                {
                    // put the detailed error string returned by the exception in the downloadErrorDetails string
                    LogManager.Logger.LogError( ex, "Download of installer failed." );
                    // Any reason not matched above leaves the details as they were, which may be
                    // null.
                    this.downloadErrorDetails = ex.Message;
                }
                else if( reason == UpdateDownloadManager.DownloadError.BadSignature )
                {
                    // put cannot be trusted string in the downloadErrorDetails string
                    LogManager.Logger.LogError( ex, "Download is unsafe." );
                    this.downloadErrorDetails = FindResource( "SelfOnlineUpdateInternalErrorUnsafeExecutable" );
                }

                // The flag is set before End so the queued callback sees it and takes the failure
                // path.
                this.DownloadFailed = true;
                UnsubscribeFromDownloadManager();
                End();
            }
        }

        private void updateManager_UpdateDownloadProgressChanged( string updateUrl, int progressPercentage )
        {
            if( this.updateUrl == updateUrl )
            {
                // The value is taken as given; no range check is applied.
                this.ProgressValue = progressPercentage;
            }
        }
        /// <summary>
        /// This method is used when the WizardIsStopping method is called on the wizard
        /// </summary>
        public override void WizardIsStopping()
        {
            UnsubscribeFromDownloadManager();
            // The flag is set before End so the queued callback does not call MoveNext on a wizard
            // that is stopping.
            this.wizardStoppedDuringDownload = true;
            this.DownloadFailed = true;
            End();
        }

        /// <summary>
        /// Removes event handlers from the update manager.
        /// </summary>
        private void UnsubscribeFromDownloadManager()
        {
            UpdateDownloadManager manager = UpdateDownloadManager.getInstance();
            manager.UpdateDownloadCompleted -= new UpdateDownloadManager.UpdateDownloadCompletedEventHandler( updateManager_UpdateDownloadCompleted );
            manager.UpdateDownloadFailed -= new UpdateDownloadManager.UpdateDownloadFailedEventHandler( updateManager_UpdateDownloadFailed );
            manager.UpdateDownloadProgressChanged -= new UpdateDownloadManager.UpdateDownloadProgressChangedEventHandler( updateManager_UpdateDownloadProgressChanged );
        }

        /// <summary>
        /// This method should be called when the state is complete and the subwizard can return cleanly.
        /// </summary>
        private void End()
        {
            // this marshals the call over to the main thread asynchronously.
            this.dispatcher.BeginInvoke(
                (MethodInvoker)(() =>
                {
                    if (!this.DownloadFailed)
                    {
                        subWizard.DownloadSucceeded(localFileLocation);
                    }
                    else
                    {
                        subWizard.DownloadFailed(this.downloadErrorDetails);
                        LogManager.Logger.LogError("Download failed. Application will not restart.");
                    }

                    // Don't advance the wizard down if the wizard itself got the Stop command.
                    if (!this.wizardStoppedDuringDownload)
                    {
                        // The page must be valid before MoveNext, or the wizard may refuse to
                        // advance.
                        IsValid = true;
                        this.wizardViewModel.MoveNext();
                    }

                }),
                 DispatcherPriority.Normal);
        }

        /// <summary>
        /// Finds a resource using the field resourceFinder.
        /// </summary>
        /// <param name="key">resource key</param>
        /// <returns>the resource as a string</returns>
        private string FindResource( string key )
        {
            if( this.resourceFinder == null )
            {
                // Returning the key keeps string.Format callers working when no finder is
                // attached.
                return key;
            }
            else
            {
                return this.resourceFinder.TryFindResource( key ) as string;
            }
        }
    }
}
