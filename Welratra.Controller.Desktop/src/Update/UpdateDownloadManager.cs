/*
 * Downloads an update installer from a URL resolved by UpdateUrl.GetUpdateUrl into a fixed
 * temporary file in FileSystem.RuntimeDirectory, checks its Authenticode chain, embedded signature
 * and signer subject, then renames it to the resolved local file name and raises
 * UpdateDownloadCompleted; every other outcome raises UpdateDownloadFailed with a DownloadError.
 * One shared instance from getInstance holds at most one WebClient, and a non-null WebClient means
 * a download is under way. A request made while a download is busy is stored in updateAction, the
 * running download is cancelled, and the completion handler runs the stored action once its
 * cleanup is done. A DispatcherTimer restarted on each progress event cancels a download that
 * reports no progress for two minutes, and that cancellation is reported as a lost connection.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel;
using System.Windows.Threading;
using Welratra.Controller.Desktop.Logging;
using Security.WinTrust;

using Welratra.Controller.Desktop.SCLib;
using UpdateUrlResult = Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.UpgradeUrlResult;

namespace Welratra.Controller.Desktop.Update
{
    public class UpdateDownloadManager
    {
        public delegate void UpdateDownloadCompletedEventHandler( string updateUrl, string downloadedFilepath );
        /// <summary>
        /// Raised both when a fresh download passes its checks and straight from
        /// StartUpdateDownload when the file is already present, in which case no network request
        /// is made.
        /// </summary>
        public event UpdateDownloadCompletedEventHandler UpdateDownloadCompleted;

        public delegate void UpdateDownloadFailedEventHandler( string updateUrl, DownloadError reason, Exception ex );
        /// <summary>
        /// The exception is null for the two URL-resolution failures and set for every other
        /// reason.
        /// </summary>
        public event UpdateDownloadFailedEventHandler UpdateDownloadFailed;

        public delegate void UpdateDownloadProgressChangedEventHandler( string updateUrl, int progressPercentage );
        public event UpdateDownloadProgressChangedEventHandler UpdateDownloadProgressChanged;

        public enum DownloadError
        {
            /// <summary>
            /// Used for any GetUpdateUrl result other than Success or CouldNotParse.
            /// </summary>
            BadUrlArgument,
            CouldNotParseUrl,
            CouldNotStartDownload,
            AsyncDownloadFailed,
            /// <summary>
            /// Reported when the connectionLostTimer, not a caller, cancelled the download.
            /// </summary>
            AsyncDownloadConnectionLost,
            AsyncDownloadCancelled,
            /// <summary>
            /// Also used when the temporary file is missing or when the signature check or rename
            /// throws a SystemException.
            /// </summary>
            CouldNotMoveTempFile,
            BadSignature
        };

        /// <summary>
        /// Creates the instance on the first call and returns that same object afterwards; the
        /// private constructor makes this the only way to get one.
        /// </summary>
        public static UpdateDownloadManager getInstance()
        {
            if ( updateDownloadManager == null )
            {
                updateDownloadManager = new UpdateDownloadManager();
            }

            return updateDownloadManager;
        }

        public bool IsUpdateDownloading()
        {
            // True from the moment a WebClient is created until the completion handler disposes
            // it, whatever URL it is fetching.
            return webClient != null;
        }

        public bool IsUpdateDownloading( string updateUrl )
        {
            // Narrower check used by StartUpdateDownload to ignore a repeat request for the URL
            // already being fetched.
            return webClient != null && currentDownloadUrl != null && (currentDownloadUrl == updateUrl);
        }

        public bool IsUpdateDownloaded( string updateUrl )
        {
            string downloadedFile;
            return IsUpdateDownloaded( updateUrl, out downloadedFile );
        }

        /// <summary>
        /// Checks run in order: a file already at the resolved local path completes at once, a
        /// request for the URL in progress is ignored, and anything else builds an action that
        /// starts the download now or after the busy one is cancelled.
        /// </summary>
        public void StartUpdateDownload( string updateUrl )
        {
            string downloadFile;

            // For example, if the URL resolves to setup.exe and RuntimeDirectory already holds
            // setup.exe, handlers receive that full path synchronously and the method returns.
            if ( IsUpdateDownloaded( updateUrl, out downloadFile ) )
            {
                if ( UpdateDownloadCompleted != null )
                {
                    UpdateDownloadCompleted( updateUrl, downloadFile );
                }
                return;
            }

            if ( IsUpdateDownloading( updateUrl ) == true )
            {
                // already downloading installer
                //
                return;
            }
            
            // Assigning here replaces any action still waiting, so only the most recent request
            // runs after a cancelled download finishes.
            updateAction = () =>
            {
                // Every download shares one temporary file name, so a leftover from an earlier
                // attempt is removed first.
                DeleteTempFile();

                // Set before resolving the URL so that failure events below report this request's
                // URL.
                currentDownloadUrl = updateUrl;
                
                Uri url;
                // Writes straight into currentDownloadLocalFilename, the name the temporary file
                // gets only after it passes CheckSignature.
                UpdateUrlResult result = UpdateUrl.GetUpdateUrl( updateUrl, out url, out currentDownloadLocalFilename );
            
                if ( result == UpdateUrlResult.Success )
                {
                    // all is well, start the download
                    //
                    try
                    {
                        webClient = new WebClient();

                        webClient.DownloadFileCompleted += new AsyncCompletedEventHandler( webClient_DownloadFileCompleted );
                        webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler( webClient_DownloadProgressChanged );

                        // The file always lands under the fixed temporary name;
                        // webClient_DownloadFileCompleted moves it to its final name.
                        webClient.DownloadFileAsync( url, Path.Combine( FileSystem.RuntimeDirectory, tempDownloadFilename ) );

	                    // if the url is unreachable the client can get stuck waiting on a file that will never come, keep track of our progress here
	                    //
	                    connectionLostTimer.Tick += new EventHandler( connectionLostTimer_Tick );
	                    // The Tick handler is attached on every start and detached in the
	                    // completion handler, so at most one is attached per download.
	                    connectionLostTimer.Start();
                    }
                    catch ( SystemException ex )
                    {
	                    LogManager.Logger.LogError( ex, "Update download of installer failed." );

	                    // Clearing the client makes IsUpdateDownloading false again so a later
	                    // request can start a new download.
	                    if ( webClient != null )
	                    {
		                    webClient.Dispose();
		                    webClient = null;
	                    }

                        FireDownloadFailed( currentDownloadUrl, DownloadError.CouldNotStartDownload, ex );
                    }
                }
                else if ( result == UpdateUrlResult.CouldNotParse )
                {
                    LogManager.Logger.LogError( "Could not parse the online update URL for Update download." );
                    // No exception is passed because GetUpdateUrl reports this case through its
                    // result rather than by throwing.
                    FireDownloadFailed( currentDownloadUrl, DownloadError.CouldNotParseUrl, null );
                }
                else
                {
                    LogManager.Logger.LogError( "Could not get the online update URL for Update download." );
                    FireDownloadFailed( currentDownloadUrl, DownloadError.BadUrlArgument, null );
                }
            };

            // there are cases where the webclient thinks its free when its not, so we need to call cancel async before trying to process another update
            // url
            //
            if ( webClient != null && webClient.IsBusy == true )
            {
                // Cancelling makes WebClient raise DownloadFileCompleted with Cancelled set, and
                // that handler's cleanup then runs updateAction for the new URL.
                webClient.CancelAsync();
            }
            else if ( webClient == null )
            {
                // perform the action to get the installer
                //
                updateAction();
                // Cleared so the completion handler of the download just started does not run the
                // same action a second time.
                updateAction = null;
            }
        }

        public void StopUpdateDownload()
        {
            // The outcome arrives through webClient_DownloadFileCompleted as
            // AsyncDownloadCancelled, and any action queued by StartUpdateDownload still runs
            // after it.
            if ( webClient != null && webClient.IsBusy == true )
            {
                webClient.CancelAsync();
            }
        }

        /// <summary>
        /// Handles normal completion, errors and every cancellation; each path reports one event,
        /// then tears down the client and timer and runs any pending request.
        /// </summary>
        private void webClient_DownloadFileCompleted( object sender, AsyncCompletedEventArgs e )
        {
            if ( webClient != null )
            {
                if ( e.Cancelled || e.Error != null )
                {
                    DeleteTempFile();

                    // Checked before e.Cancelled because a timer cancellation also sets Cancelled;
                    // this way a stalled download is reported as a lost connection rather than a
                    // plain cancel.
                    if ( connectionLost )
                    {
                        FireDownloadFailed( currentDownloadUrl, DownloadError.AsyncDownloadConnectionLost, e.Error );
                    }
                    else if ( e.Cancelled )
                    {
                        FireDownloadFailed( currentDownloadUrl, DownloadError.AsyncDownloadCancelled, e.Error );
                    }
                    else
                    {
                        FireDownloadFailed( currentDownloadUrl, DownloadError.AsyncDownloadFailed, e.Error );
                    }
                }
                else if ( File.Exists( Path.Combine( FileSystem.RuntimeDirectory, tempDownloadFilename ) ) )
                {
                    try
                    {
                        // Verification comes before the rename, so the final file name only ever
                        // receives a file that passed CheckSignature.
                        if (CheckSignature(Path.Combine(FileSystem.RuntimeDirectory, tempDownloadFilename)))
                        {
                            // download completed
                            //
                            string downloadedFilePathname = Path.Combine(FileSystem.RuntimeDirectory, currentDownloadLocalFilename);
                            // File.Move throws if the destination already exists; that IOException
                            // is a SystemException and is reported below as CouldNotMoveTempFile.
                            File.Move(Path.Combine(FileSystem.RuntimeDirectory, tempDownloadFilename), downloadedFilePathname);
                            FireDownloadCompleted(currentDownloadUrl, downloadedFilePathname);
                        }
                        else
                        {
                            DeleteTempFile();
                            FireDownloadFailed(currentDownloadUrl, DownloadError.BadSignature, new Exception("Downloaded file has bad or missing signature"));
                        }
                    }
                    catch ( SystemException ex )
                    {
                        // Also catches SystemExceptions thrown inside CheckSignature, which then
                        // count as a failed move.
                        DeleteTempFile();
                        FireDownloadFailed( currentDownloadUrl, DownloadError.CouldNotMoveTempFile, ex );
                    }
                }
                else
                {
                    // Reached when the download reported neither error nor cancellation but left
                    // no temporary file.
                    FireDownloadFailed(currentDownloadUrl, DownloadError.CouldNotMoveTempFile, new Exception("Temporary file does not exist"));
                }

                webClient.DownloadFileCompleted -= webClient_DownloadFileCompleted;

                // Stopping the timer and detaching its handler pairs with the setup in
                // updateAction, and resetting connectionLost keeps the next download from being
                // misreported.
                connectionLostTimer.Stop();
                connectionLostTimer.Tick -= connectionLostTimer_Tick;
                connectionLost = false;

                webClient.Dispose();
                // State is cleared before running the pending action because that action creates
                // its own WebClient and sets currentDownloadUrl and currentDownloadLocalFilename
                // again.
                webClient = null;
                currentDownloadUrl = null;
                currentDownloadLocalFilename = null;

                if ( updateAction != null )
                {
                    // Starts the request that StartUpdateDownload queued while this download was
                    // busy.
                    updateAction();
                    updateAction = null;
                }
            }
        }

        /// <summary>
        /// Returns true only if three checks pass in turn: the signing certificate's chain builds
        /// with revocation checking, WinTrust accepts the embedded signature, and the certificate
        /// subject matches mySubject; any exception from reading the certificate yields false.
        /// </summary>
        private bool CheckSignature(string exeLocation)
        {
            X509Certificate2 certificate;
            X509Certificate authenticodeX509;

            try
            {
                // CreateFromSignedFile throws for a file with no Authenticode signature, and the
                // catch turns that into false.
                authenticodeX509 = X509Certificate.CreateFromSignedFile(exeLocation);
                certificate = new X509Certificate2(authenticodeX509);
            }
            catch
            {
                return false;
            }

            X509Chain chainPolicy = new X509Chain();

            // Revocation is checked online for every certificate except the root, waiting up to
            // ten seconds to fetch revocation data, and NoFlag lets no chain error pass.
            chainPolicy.ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;
            chainPolicy.ChainPolicy.RevocationMode = X509RevocationMode.Online;
            chainPolicy.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 0, 10);
            chainPolicy.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;

            if (chainPolicy.Build(certificate))
            {
                // check the authenticode signature on the file and see if it's been changed, expired, etc
                //
                if( !WinTrust.VerifyEmbeddedSignature(exeLocation))
                {
                   return false;
                }
                
                // Compare the certificate subject to our own byte for byte.  The string type tag of each RDN value
                // is not compared, it only has to be one of the accepted string types.
                byte [] tagIgnore=new byte[]{(byte)22, (byte)19, (byte)20, (byte)12, (byte)26 };
                // Expected DER bytes of the subject; each zero entry marks a string tag position
                // where any byte from tagIgnore is accepted, and every other byte must match
                // exactly.
                byte [] mySubject=new byte[] { (byte)48, (byte)115, (byte)49, (byte)11, (byte)48, (byte)9, (byte)6, (byte)3, (byte)85, (byte)4, (byte)6, (byte)0, (byte)2, (byte)85, (byte)83, (byte)49, (byte)19, (byte)48, (byte)17, (byte)6, (byte)3, (byte)85, (byte)4, (byte)8, (byte)0, (byte)10, (byte)78, (byte)111, (byte)114, (byte)116, (byte)104, (byte)115, (byte)116, (byte)97, (byte)116, (byte)101, (byte)49, (byte)22, (byte)48, (byte)20, (byte)6, (byte)3, (byte)85, (byte)4, (byte)7, (byte)0, (byte)13, (byte)76, (byte)97, (byte)107, (byte)101, (byte)115, (byte)105, (byte)100, (byte)101, (byte)32, (byte)67, (byte)105, (byte)116, (byte)121, (byte)49, (byte)20, (byte)48, (byte)18, (byte)6, (byte)3, (byte)85, (byte)4, (byte)10, (byte)0, (byte)11, (byte)78, (byte)105, (byte)109, (byte)98, (byte)111, (byte)44, (byte)32, (byte)73, (byte)110, (byte)99, (byte)46, (byte)49, (byte)11, (byte)48, (byte)9, (byte)6, (byte)3, (byte)85, (byte)4, (byte)11, (byte)0, (byte)2, (byte)80, (byte)68, (byte)49, (byte)20, (byte)48, (byte)18, (byte)6, (byte)3, (byte)85, (byte)4, (byte)3, (byte)0, (byte)11, (byte)78, (byte)105, (byte)109, (byte)98, (byte)111, (byte)44, (byte)32, (byte)73, (byte)110, (byte)99, (byte)46};

                try
                {
                    if( certificate.SubjectName != null )
                    {
                        // RawData is the DER encoding of the subject distinguished name, the same
                        // form mySubject is written in.
                        byte [] theirSubject=certificate.SubjectName.RawData;
                        
                        // Positions are compared one to one, so a subject that differs in length
                        // by even one byte is rejected before the loop.
                        if( theirSubject==null || theirSubject.Length!=mySubject.Length )
                        {
                            return false;
                        }
                        
                        // For example, at a position where mySubject holds 0 and theirSubject
                        // holds the first value in tagIgnore, the inner loop breaks with j at 0
                        // and the scan moves on; a byte not in tagIgnore leaves j equal to
                        // tagIgnore.Length and the method returns false.
                        for( int i=0; i < mySubject.Length; i++ )
                        {
                            if( mySubject[i]!=0 )
                            {
                                if( theirSubject[i]!=mySubject[i] )
                                {
                                    return false;
                                }
                                continue;
                            }
                            
                            // If we're here, this is a string type tag, accept any of the allowed ones
                            int j;
                            for( j=0; j < tagIgnore.Length; j++ )
                            {
                                if( theirSubject[i]==tagIgnore[j] )
                                {
                                    break;
                                }
                            }
                            if( j==tagIgnore.Length )
                            {
                                return false;
                            }
                            // else go on to the next tag
                        }
                        
                        // If we're here, we're golden
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch( ArgumentNullException )
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Restarting the timer resets its two-minute countdown; it is restarted only while
        /// enabled, so a late progress event cannot start a timer the completion handler has
        /// stopped.
        /// </summary>
        private void webClient_DownloadProgressChanged( object sender, DownloadProgressChangedEventArgs e )
        {
            if ( connectionLostTimer.IsEnabled )
            {
                connectionLostTimer.Stop();
                connectionLostTimer.Start();
            }

            if ( UpdateDownloadProgressChanged != null )
            {
                UpdateDownloadProgressChanged( currentDownloadUrl, e.ProgressPercentage );
            }
        }

        /// <summary>
        /// Fires only after a full interval with no progress; connectionLost is set before
        /// CancelAsync so the completion handler can tell a stall from a caller's cancel.
        /// </summary>
        void connectionLostTimer_Tick( object sender, EventArgs e )
        {
            if ( webClient != null && webClient.IsBusy == true )
            {
                connectionLost = true;
                webClient.CancelAsync();
            }
        }

        /// <summary>
        /// The result of GetUpdateUrl is ignored here; the check only tests whether a file exists
        /// at the local path it yields. A URL that yields no file name is not downloaded.
        /// </summary>
        private bool IsUpdateDownloaded( string updateUrl, out string localFilepath )
        {
            Uri url;
            string localFilename;

            UpdateUrl.GetUpdateUrl( updateUrl, out url, out localFilename );

            localFilepath = localFilename == null ? null : Path.Combine( FileSystem.RuntimeDirectory, localFilename );
            if ( localFilepath != null && File.Exists( localFilepath ) )
            {
                return true;
            }

            // Reset so callers never receive a path to a file that does not exist.
            localFilepath = null;
            return false;
        }

        /// <summary>
        /// A failed delete is logged and swallowed, so the callers go on to raise their events.
        /// </summary>
        private void DeleteTempFile()
        {
            if ( File.Exists( Path.Combine( FileSystem.RuntimeDirectory, tempDownloadFilename ) ) )
            {
                try
                {
                    File.Delete( Path.Combine( FileSystem.RuntimeDirectory, tempDownloadFilename ) );
                }
                catch ( SystemException ex )
                {
                    LogManager.Logger.LogError( ex, "Download Update could not delete the last temporary installer file." );
                }
            }
        }

        private void FireDownloadCompleted( string updateUrl, string downloadedFilepath )
        {
            if ( UpdateDownloadCompleted != null )
            {
                UpdateDownloadCompleted( updateUrl, downloadedFilepath );
            }
        }

        private void FireDownloadFailed( string updateUrl, DownloadError reason, Exception ex )
        {
            if ( UpdateDownloadFailed != null )
            {
                UpdateDownloadFailed( updateUrl, reason, ex );
            }
        }

        /// <summary>
        /// One fixed name shared by every download, which works because the manager runs only one
        /// WebClient at a time.
        /// </summary>
        private string tempDownloadFilename = @"temp_download";

        /// <summary>
        /// Non-null exactly while a download is under way; the methods that report download state
        /// read it.
        /// </summary>
        private WebClient webClient;
        private string currentDownloadUrl;
        private string currentDownloadLocalFilename;
        /// <summary>
        /// Holds the latest request made while a download was busy, until the completion handler
        /// runs and clears it.
        /// </summary>
        private Action updateAction;
        private bool connectionLost = false;
        private static UpdateDownloadManager updateDownloadManager;
        /// <summary>
        /// A DispatcherTimer raises Tick on the dispatcher of the thread that created it, here the
        /// thread that first called getInstance.
        /// </summary>
        private DispatcherTimer connectionLostTimer = new DispatcherTimer() { Interval = new TimeSpan( 0, 2, 0 /* 2 min */ ) };

        private UpdateDownloadManager()
        {
        }
    }
}
