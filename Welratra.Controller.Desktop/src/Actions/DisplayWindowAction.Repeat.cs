using System.Windows;
using Welratra.Controller.Desktop.Main;
using static Welratra.Controller.Desktop.Main.Commands;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.UIController;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// Displays a new window using optional Welratra Controller SDK interfaces for context validation.
    /// 
    /// Once this dialog has been called, the Completed property from AbstractAction will be fired.
    /// </summary>
    public abstract class DisplayWindowAction : AbstractAction
    {
        /// <summary>
        /// Show Dialog if executing from said window
        /// After showing dialog call Completed()
        /// </summary>
        /// <param name="launchingWindow">Window executing this action</param>
        public abstract void ShowIfLaunchedFromThisWindow(Window launchingWindow);
    }
}
