using System.Windows;
using Welratra.SCLib.Interop;
using static Welratra.Controller.Desktop.Main.Commands;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.UIController;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// Displays a new Window with textual information within
    /// </summary>
    public class DisplayTextPaneAction : AbstractAction
    {
        /// <summary>
        /// Control the title of the window
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Control the contents of the text pane and information presented
        /// </summary>
        public string Content { get; set; }
    }
}
