/*
 * Opens a URL with the shell's default handler, then falls back to passing it to explorer.exe, and
 * finally tells the user through a message window. Each launch attempt catches only four exception
 * types, logs the failure and moves on to the next step; any other exception escapes to the
 * caller. Returns true as soon as either Process.Start call returns, and false after both fail.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows;

using Welratra.Controller.Desktop.Logging;

namespace Welratra.Controller.Desktop.Utilities
{
    public class HyperlinkLaunchHelper
    {
        public static bool OpenURL(string url)
        {
            // Holds the exception from the failed attempt so that the shared log call after each
            // try block can report it.
            Exception e = null;

            // In .NET 4, Process.Start in Elevated mode causes exceptions
            // We instead call the Explorer process to open the URL as a 
            // failsafe - this opens the browser in Elevated mode. 
            try
            {
                Process.Start(new ProcessStartInfo(url));
                return true;
            }
            catch (InvalidOperationException err)
            {
                e = err;
            }
            catch (Win32Exception err)
            {
                e = err;
            }
            catch (ArgumentNullException err)
            {
                e = err;
            }
            catch (FileNotFoundException err)
            {
                e = err;
            }

            LogManager.Logger.LogError(e, $"Error opening URL {url}, falling back to explorer.exe");

            // Failsafe for .NET 4.0 Process class
            try
            {
                Process.Start(new ProcessStartInfo("explorer.exe", url));
                return true;
            }
            catch (InvalidOperationException err)
            {
                e = err;
            }
            catch (Win32Exception err)
            {
                e = err;
            }
            catch (ArgumentNullException err)
            {
                e = err;
            }
            catch (FileNotFoundException err)
            {
                e = err;
            }
            
            LogManager.Logger.LogError(e, $"Error opening URL {url}, explorer.exe failed to launch");

            // Pop up an error message
            Window window = Application.Current.MainWindow;
            if (window != null)
            {
                // Both resources must resolve to strings. If either is missing or is not a string,
                // no message appears but false is still returned. The message text is a format
                // string with the URL as its {0} argument.
                var baseMessage = window.TryFindResource("BrowserErrorMessage") as string;
                var messageTitle = window.TryFindResource("BrowserErrorTitle") as string;

                if ((baseMessage != null) && (messageTitle != null))
                {
                    MessageWindow.Show(string.Format(baseMessage, url), messageTitle,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            return false;
        }
    }
}
