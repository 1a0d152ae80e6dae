using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// Signals that the browse stack should be displayed, no real operation
    /// </summary>
    public class DisplayBrowseStackAction : AbstractAction
    {
        /// <summary>
        /// Browse stack to display
        /// </summary>
        public SCIBrowseStackManager BrowseStack { get; set; }
    }
}
