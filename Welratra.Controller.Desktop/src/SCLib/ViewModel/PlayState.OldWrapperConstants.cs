/*
 * Two enums valued from the interop playState constants: the current and playing status of an item
 * in the play queue, and the transport state, which is play, pause or stop.
 */
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public enum PlayQueuePlayState
    {
        None = playState.EPlayState_None,
        Current = playState.EPlayState_Current,
        CurrentAndPlaying = playState.EPlayState_CurrentAndPlaying,
        CurrentAndPaused = playState.EPlayState_CurrentAndPausedPlayback
    }

    public enum PlayState
    {
        Play = playState.EPlayState_Play,
        Pause = playState.EPlayState_Pause,
        Stop = playState.EPlayState_Stop
    }
}
