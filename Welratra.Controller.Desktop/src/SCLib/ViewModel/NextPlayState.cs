/*
 * Play, pause or stop as the next playback state.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public enum NextPlayState
    {
        Play,
        Pause,
        Stop
    }
}
