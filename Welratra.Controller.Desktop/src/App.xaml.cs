using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using Welratra.Controller.Desktop.Debug;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.SCLib;
using Welratra.SCLib.Interop;
using Welratra.SCLib.Interop.Utils;
using HouseholdState = Welratra.Controller.Desktop.SCLib.ViewModel.HouseholdState;

namespace Welratra.Controller.Desktop
{
    /// <summary>
    /// The program's start: initialises the library with the program's callbacks, starts Listener
    /// (which joins the household), waits briefly for the household (StartupHouseholdListener),
    /// then shows the main window, and the setup wizard when there is no household. At exit the
    /// library ends (SCLibTerm).
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// How long each pass of the native object cleanup may take, and how often it runs.
        /// </summary>
        private const int CleanupMilliseconds = 20;
        private static readonly TimeSpan CleanupInterval = TimeSpan.FromMilliseconds(500);

        private SCILibrary library;
        private SCLibParameters parameters;
        // The library holds only the native side of the callbacks: the program keeps them alive.
        private readonly List<object> libraryCallbacks = new List<object>();
        private DispatcherTimer cleanupTimer;
        private StartupHouseholdListener startupHouseholdListener;
        private bool launchTimeReported;

        public static string WelratraExePath
        {
            get { return Assembly.GetEntryAssembly() != null ? Assembly.GetEntryAssembly().Location : null; }
        }

        /// <summary>
        /// The service that serves the music shares (TalraVel), installed beside the program.
        /// </summary>
        public static string WelratraServicePath
        {
            get
            {
                string exePath = WelratraExePath;
                return string.IsNullOrEmpty(exePath) ? null : Path.Combine(Path.GetDirectoryName(exePath), "TalraVel.exe");
            }
        }

        /// <summary>
        /// Logs, once, how long the program took from its start until the household was ready.
        /// </summary>
        public void ReportLaunchTime()
        {
            if (!launchTimeReported)
            {
                launchTimeReported = true;
                TimeSpan launchTime = DateTime.Now - Process.GetCurrentProcess().StartTime;
                LogManager.Logger.LogInformation("Launch time: " + launchTime.TotalMilliseconds + " ms");
            }
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // The truncation detector registers its class handlers in its static constructor when
            // the config enables it, before any window is shown.
            RuntimeHelpers.RunClassConstructor(typeof(TextBlockTruncationService).TypeHandle);

            StartLibrary();
            Listener.Singleton.Start(library);
            Listener.Singleton.CreateViewModels();
            Listener.Singleton.StartNetworkMonitoring();

            startupHouseholdListener = new StartupHouseholdListener();
            startupHouseholdListener.TimerFinished += startupHouseholdListener_TimerFinished;
            Listener.Singleton.RegisterUser(startupHouseholdListener);
            startupHouseholdListener.WaitForStartupConnectivity();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            Listener.Singleton.Stop();
            if (cleanupTimer != null)
            {
                cleanupTimer.Stop();
            }
            if (library != null)
            {
                sclib.SCLibTerm(library);
                library = null;
            }
            NativeObjectManager.CleanupAllRemainingObjectsExceptFor(new NativeObjectWrapper[0]);
            base.OnExit(e);
        }

        private void StartLibrary()
        {
            parameters = new SCLibParameters();
            parameters.m_sLanguageID = System.Globalization.CultureInfo.CurrentUICulture.Name;
            parameters.m_sOSVersion = Environment.OSVersion.VersionString;
            parameters.m_pLoggerCB = Keep(new LogCallback { Handler = LogLibraryMessage });
            parameters.m_pAssertionFailureCB = Keep(new AssertionFailureCallback { Handler = LogAssertionFailure });
            parameters.m_pCallUIThreadCB = Keep(new UIThreadCallback { Handler = CallLibraryOnUIThread });
            parameters.m_pDiagnosticCallback = Keep(new DiagnosticExtraInfoCallback { Handler = GetDiagnosticExtraInfo });
            parameters.m_pDiagnosticConsoleLogCallback = Keep(new DiagnosticConsoleLogCallback { Handler = ReadLog });
            parameters.m_pTruncatedStringsCallback = Keep(new TruncatedStringsCallback
            {
                GetHandler = () => Listener.Singleton.Library != null ? Listener.Singleton.Library.GetTruncatedStrings() : string.Empty,
                ClearHandler = () =>
                {
                    if (Listener.Singleton.Library != null)
                    {
                        Listener.Singleton.Library.ClearTruncatedStrings();
                    }
                }
            });
            parameters.m_pPlatformDateTimeProvider = Keep(new PlatformDateTimeProvider());
            SetCustomSubWizardCallback(parameters);
            SetDelegateFactory(parameters);

            library = sclib.SCLibInit(parameters);
            library.setNetworkManagementDelegate(Keep(new NetworkManagementCallback()));
            library.createServiceAppInteropManager(Keep(new ServiceAppInterop()));

            // Native objects the program no longer holds are freed a little at a time on the UI
            // thread.
            cleanupTimer = new DispatcherTimer { Interval = CleanupInterval };
            cleanupTimer.Tick += (sender, args) => NativeObjectManager.CleanupObjects(CleanupMilliseconds);
            cleanupTimer.Start();
        }

        /// <summary>
        /// The sub-wizards the program supplies (CustomSubWizardCallback) and the delegates the
        /// library asks the program for (DelegateFactory) are set in App.CustomSubWizardCallback.cs
        /// and App.DelegateFactory.cs.
        /// </summary>
        partial void SetCustomSubWizardCallback(SCLibParameters libraryParameters);
        partial void SetDelegateFactory(SCLibParameters libraryParameters);

        private T Keep<T>(T callback)
        {
            libraryCallbacks.Add(callback);
            return callback;
        }

        /// <summary>
        /// The library asks from any thread to run its work on the UI thread.
        /// </summary>
        private void CallLibraryOnUIThread()
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (library != null)
                {
                    library.SCLibUIThreadCallback();
                }
            }));
        }

        private static void LogLibraryMessage(string module, int level, string message)
        {
            string text = string.Format(LogManager.ModuleLoggingFormat, module, message);
            // Lower levels are the more severe.
            if (level <= 1)
            {
                LogManager.Logger.LogError(text);
            }
            else if (level == 2)
            {
                LogManager.Logger.LogWarning(text);
            }
            else if (level == 3)
            {
                LogManager.Logger.LogInformation(text);
            }
            else
            {
                LogManager.Logger.LogDebug(text);
            }
        }

        private static void LogAssertionFailure(string fileName, int lineNumber, string assertionText)
        {
            LogManager.Logger.LogError(string.Format("SCLib assertion failed: {0}({1}): {2}", fileName, lineNumber, assertionText));
        }

        private static string GetDiagnosticExtraInfo()
        {
            return string.Format("Program: {0}\r\nOS: {1}\r\nCulture: {2}", WelratraExePath, Environment.OSVersion, System.Globalization.CultureInfo.CurrentUICulture.Name);
        }

        private static string ReadLog()
        {
            StringBuilder log = new StringBuilder();
            LogManager.ReadLogForDiagnostics(log);
            return log.ToString();
        }

        private void startupHouseholdListener_TimerFinished(object sender, EventArgs e)
        {
            Listener.Singleton.UnregisterUser(startupHouseholdListener);

            MainWindow mainWindow = new MainWindow();
            MainWindow = mainWindow;
            mainWindow.Show();

            if (startupHouseholdListener.HouseholdState == HouseholdState.NoEstablishedHousehold)
            {
                ShowSetupWizard();
            }
        }

        /// <summary>
        /// No household was found: the setup wizard (joining a household) runs as a wizard action,
        /// which the wizard window shows.
        /// </summary>
        private void ShowSetupWizard()
        {
            SCISystem system = library.QueryInterface<SCISystem>();
            if (system != null)
            {
                SCIAction setupWizardAction = Listener.Singleton.Library.ActionFactory.createDisplayWizardAction(system.createLegacyJoinExistingWizard());
                if (setupWizardAction != null)
                {
                    setupWizardAction.perform(null);
                }
            }
        }
    }
}
