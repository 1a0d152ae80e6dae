/*
 * Marks whether a queue item is current and, if so, whether it is playing or paused.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public enum PlayQueuePlayState
    {
        None,
        Current,
        CurrentAndPlaying,
        CurrentAndPaused
    }
}
