using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// This action causes a push on to the browse stack of a URI.
    /// </summary>
    public class PushSCUriAction : AbstractAction
    {
        /// <value>
        /// This is the descriptive name of the URI.
        /// </value>
        public string Title { get; set; }

        /// <value>
        /// SCUri that will be pushed onto the browse stack.
        /// </value>
        public string SCUriToPush { get; set; }

        /// <value>
        /// Signal to the browse stack to clear before performing this action
        /// </value>
        public bool ClearStack { get; set; }
    }
}
