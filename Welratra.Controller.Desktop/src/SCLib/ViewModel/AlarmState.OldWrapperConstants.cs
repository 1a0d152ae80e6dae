/*
 * Maps alarm states onto the interop alarmState constants, so a cast between the two keeps the
 * value.
 */
using Welratra.Controller.Desktop.SCLib.Wrappers.Collections;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public enum AlarmState
    {
        None = alarmState.EAlarmState_None,
        Snoozed = alarmState.EAlarmState_Snoozed,
        Running = alarmState.EAlarmState_Running
    }
}
