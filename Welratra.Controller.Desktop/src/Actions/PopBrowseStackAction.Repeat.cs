using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// Will pop the browse stack any number of pages deep.  NumberOfPagesToPop property controls how many pages to pop from stack
    /// </summary>
    public class PopBrowseStackAction : AbstractAction
    {
        /// <summary>
        /// Number of pages to pop from the browse stack
        /// </summary>
        public int NumberOfPagesToPop { get; set; }

        /// <summary>
        /// Signals Completed for this pop request
        /// </summary>
        public void PopBrowseStack()
        {
            // No pages are removed here; NumberOfPagesToPop is only carried for whoever handles
            // the request.
            if (Completed != null)
            {
                Completed();
            }
        }
    }
}
