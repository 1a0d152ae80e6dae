/*
 * Play, pause and stop for the next item, valued from the interop nextItemState constants.
 */
using Welratra.Controller.Desktop.SCLib.Wrappers.Collections;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public enum NextPlayState
    {
        Play = nextItemState.ENextItemState_Play,
        Pause = nextItemState.ENextItemState_Pause,
        Stop = nextItemState.ENextItemState_Stop
    }
}
