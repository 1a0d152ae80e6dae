/*
 * Carries a browse stack manager for whatever code displays it.
 */
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    public class DisplayBrowseStackAction: AbstractAction
    {
        public SCIBrowseStackManager BrowseStack { get; set; }
    }
}
