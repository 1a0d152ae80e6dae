using JetBrains.Annotations;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// Holds only the title and content for the text pane.
    /// </summary>
    [UsedImplicitly]
    public class DisplayTextPaneAction: AbstractAction
    {
        public string Title { get; set; }
        public string Content { get; set; }
    }
}
