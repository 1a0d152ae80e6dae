/*
 * Resets the controller and restarts the application. It tells the household state a reset is
 * starting and flags the listener as resetting. It then has the native system interface reset its
 * config files and, on a full reset, removes directories. Finally it completes the action and
 * restarts.
 */
using System.Windows;
using Welratra.Controller.Desktop.Common;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.UIComponents;
using Welratra.Controller.Desktop.UIComponents.Dialogs;
using Welratra.Controller.Desktop.UIComponents.Messaging;
using Welratra.Controller.Desktop.Utility;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    public class ResetControllerAction : AbstractAction
    {
        public void ResetController(bool fullReset)
        {
            if (Listener.Singleton.Root != null && Listener.Singleton.Root.HouseholdState != null)
            {
                Listener.Singleton.Root.HouseholdState.EnteringReset();
            }

            Listener.Singleton.IsResetting = true;

            if (Listener.Singleton.Library != null &&
                Listener.Singleton.Library.Library != null)
            {
                // Each link in the library chain is null-checked, so with no library or no system
                // interface the config-file reset is skipped and the remaining steps still run.
                var sys = Listener.Singleton.Library.Library.QueryInterface<SCISystem>();
                if (sys != null)
                {
                    sys.factoryResetConfigFiles(fullReset);
                }
            }

            if (fullReset == true)
            {
                bool success = FileSystem.RemoveDirectories();
                // A failed removal is only logged; completion and restart below still happen.
                if (!success)
                {
                    LogManager.Logger.LogFatalError("Failed to reset controller - unable to remove directories.");
                }
            }

            Completed();

            LaunchUtility.RestartWelratra();
        }
    }
}
