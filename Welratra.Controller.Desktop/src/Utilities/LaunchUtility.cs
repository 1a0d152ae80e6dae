using System.Diagnostics;
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib
{
    /// <summary>
    /// Starts a new copy of the program, or its installer, and ends this one.
    /// </summary>
    public static class LaunchUtility
    {
        public static void RestartWelratra()
        {
            Process.Start(Process.GetCurrentProcess().MainModule.FileName);
            Shutdown();
        }

        /// <summary>
        /// Runs the downloaded installer and ends the program so the installer can replace its
        /// files. The installer shows its own progress, so the wording passed here for a progress
        /// page (title, progress, updating, caution and button labels) is not shown.
        /// </summary>
        public static void UpdateController(string installerPath, string title, string progressText, string updatingText,
                                            string cautionText, string nextButtonLabel, object cancelButtonLabel)
        {
            Process.Start(new ProcessStartInfo(installerPath) { UseShellExecute = true });
            Shutdown();
        }

        private static void Shutdown()
        {
            if (Application.Current != null)
            {
                Application.Current.Shutdown();
            }
        }
    }
}
