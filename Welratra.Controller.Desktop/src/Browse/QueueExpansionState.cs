   
/*
 * Lists a queue's expansion as two resting and two in-between states.
 */
namespace Welratra.Controller.Desktop.Browse
{
    public enum QueueExpansionState
    {
        Collapsed,
        Expanding,
        Expanded,
        Collapsing
    }
}
