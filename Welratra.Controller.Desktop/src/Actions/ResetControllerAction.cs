/*
 * Resets the controller: it notifies the household state, marks the listener as resetting, resets
 * config files and, for a full reset, removes directories, then completes and restarts.
 */
using JetBrains.Annotations;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.SCLib;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    [UsedImplicitly]
    public class ResetControllerAction: AbstractAction
    {
        public void ResetController(bool fullReset)
        {
            // Both the root and its household state may be null, and either one skips the notice.
            if (Listener.Singleton.Root != null && Listener.Singleton.Root.HouseholdState != null)
                Listener.Singleton.Root.HouseholdState.EnteringReset();
            
            // The resetting flag is set before the config files are reset and the app restarts.
            Listener.Singleton.IsResetting = true;
            
            var library = Listener.Singleton.Library;
            
            if (library != null && library.Library != null)
            {
                // The reset runs only if the library exposes the system interface.
                var asSystem = library.Library.QueryInterface<SCISystem>();
                if (asSystem != null)
                    asSystem.factoryResetConfigFiles(fullReset);
            }
            
            if (fullReset)
            {
                // A failure to remove directories is logged as fatal, and the reset still goes on.
                if (!FileSystem.RemoveDirectories())
                    LogManager.Logger.LogFatalError("Failed to reset controller - unable to remove directories.");
            }
            
            // Completion is reported before the restart call.
            Completed();
            
            LaunchUtility.RestartWelratra();
        }
    }
}
