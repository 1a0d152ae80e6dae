using System.Windows;
using JetBrains.Annotations;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// The title and content for the text pane, which ShowTextPane shows.
    /// </summary>
    [UsedImplicitly]
    public class DisplayTextPaneAction: AbstractAction
    {
        public string Title { get; set; }
        public string Content { get; set; }

        /// <summary>
        /// Shows the text in a message window, then reports completion to the library.
        /// </summary>
        public void ShowTextPane()
        {
            MessageWindow.Show(Content, Title, MessageBoxButton.OK, MessageBoxImage.None);
            Completed();
        }
    }
}
