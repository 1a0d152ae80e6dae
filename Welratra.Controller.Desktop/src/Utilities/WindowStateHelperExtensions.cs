using System;
using System.Globalization;
using System.Windows;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Saves a window's place on the screen as text (for the settings) and puts the window back
    /// there from that text.
    /// </summary>
    public static class WindowStateHelperExtensions
    {
        /// <summary>
        /// Moves the window to the place the text names. An empty text leaves the window where it
        /// is; a text that is not a placement throws WindowStateHelperException.
        /// </summary>
        public static void LoadWindowPlacement(this Window window, string placement)
        {
            if (string.IsNullOrEmpty(placement))
            {
                return;
            }

            string[] parts = placement.Split(',');
            double left;
            double top;
            if (parts.Length != 2
                || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out left)
                || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out top))
            {
                throw new WindowStateHelperException("Not a window placement: " + placement);
            }

            window.WindowStartupLocation = WindowStartupLocation.Manual;
            window.Left = left;
            window.Top = top;
        }

        /// <summary>
        /// The window's place as text, or null while it has none.
        /// </summary>
        public static string PersistWindowPlacement(this Window window)
        {
            if (double.IsNaN(window.Left) || double.IsNaN(window.Top))
            {
                return null;
            }
            return string.Format(CultureInfo.InvariantCulture, "{0},{1}", window.Left, window.Top);
        }
    }

    /// <summary>
    /// A window placement could not be read or written.
    /// </summary>
    public class WindowStateHelperException : Exception
    {
        public WindowStateHelperException(string message)
            : base(message)
        {
        }
    }
}
