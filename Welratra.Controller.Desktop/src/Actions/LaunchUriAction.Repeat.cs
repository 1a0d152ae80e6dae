using System;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// Opens a URI with the system's default handler.
    /// </summary>
    internal class LaunchUriAction : AbstractAction
    {
        /// <summary>
        /// URI to Send to WinAPI
        /// </summary>
        public string Uri { get; set; }
        /// <summary>
        /// Opens the URI and signals Completed, or CouldNotBePerformed if it could not be opened
        /// </summary>
        public void showUri()
        {
            // Exactly one of the two signals fires for each call.
            if (HyperlinkLaunchHelper.OpenURL(Uri))
            {
                // Unlike the other actions, neither handler is checked for null before it is
                // called.
                Completed();
            }
            else
            {
                CouldNotBePerformed();
            }
        }
    }
}
