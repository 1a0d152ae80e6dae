/*
 * Opens a URL by starting it directly, falls back to explorer.exe with the URL as its argument,
 * and as a last resort shows an error box built from resources. Each launch attempt catches four
 * exception types: invalid operation, Win32, null argument and file not found. It keeps the caught
 * exception for the log and lets any other exception propagate to the caller. Returns true as soon
 * as either attempt starts a process, and false only after both have failed.
 */
namespace Welratra.Controller.Desktop.Utilities
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Windows;

    using Welratra.Controller.Desktop.Logging;

    public class HyperlinkLaunchHelper
    {
        public static bool OpenURL(string url)
        {
            Exception exception = null;
            try
            {
                Process.Start(new ProcessStartInfo(url));
                return true;
            }
            catch (InvalidOperationException e)
            {
                exception = e;
            }
            catch (Win32Exception e)
            {
                exception = e;
            }
            catch (ArgumentNullException e)
            {
                exception = e;
            }
            catch (FileNotFoundException e)
            {
                exception = e;
            }

            // We possibly failed to launch because the process was elevated, and we aren't
            // This can happen if we launch a URL after installing an update. Start the URL
            // with explorer.exe, who will fix the elevation for us
            LogManager.Logger.LogError(exception, string.Format("Error opening URL {0}, falling back to explorer.exe", url));

            try
            {
                Process.Start(new ProcessStartInfo("explorer.exe", url));
                return true;
            }
            catch (InvalidOperationException e)
            {
                exception = e;
            }
            catch (Win32Exception e)
            {
                exception = e;
            }
            catch (ArgumentNullException e)
            {
                exception = e;
            }
            catch (FileNotFoundException e)
            {
                exception = e;
            }

            LogManager.Logger.LogError(exception, string.Format("Error opening URL {0}, explorer.exe failed to launch", url));

            // The error box appears only when a main window exists and both strings resolve from
            // its resources; otherwise the failure is only logged.
            var mainWindow = Application.Current.MainWindow;

            if (mainWindow != null)
            {
                var errorMessage = mainWindow.TryFindResource("BrowserErrorMessage") as string;
                var errorTitle = mainWindow.TryFindResource("BrowserErrorTitle") as string;

                if ((errorMessage != null) && (errorTitle != null))
                {
                    // The message resource is a format string whose {0} receives the URL, so a
                    // message "Cannot open {0}" with url X shows "Cannot open X".
                    MessageWindow.Show(string.Format(errorMessage, url), errorTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }

            // Neither process succeeded
            return false;
        }
    }
}
