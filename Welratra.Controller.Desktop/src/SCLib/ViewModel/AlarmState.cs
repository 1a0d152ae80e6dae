/*
 * Three alarm states: none, snoozed or running.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public enum AlarmState
    {
        None,
        Snoozed,
        Running
    }
}
