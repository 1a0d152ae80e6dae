/*
 * Playback state Play, Pause or Stop; Play is the default value.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public enum PlayState
    {
        Play,
        Pause,
        Stop
    }
}
