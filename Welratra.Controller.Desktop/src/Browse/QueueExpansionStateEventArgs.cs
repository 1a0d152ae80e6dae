/*
 * Carries a single settable QueueExpansionState value to event handlers.
 */
namespace Welratra.Controller.Desktop.Browse
{
    public class QueueExpansionStateEventArgs : System.EventArgs
    {
        public QueueExpansionState State
        {
            get; set;
        }
    }
}
