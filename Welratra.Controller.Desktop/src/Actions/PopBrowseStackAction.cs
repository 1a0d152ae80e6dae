using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// Stores a page count and reports completion when a Completed callback is set.
    /// </summary>
    public class PopBrowseStackAction: AbstractAction
    {
        public int NumberOfPagesToPop { get; set; }
        
        public void PopBrowseStack()
        {
            if (Completed != null)
                Completed();
        }
    }
}
