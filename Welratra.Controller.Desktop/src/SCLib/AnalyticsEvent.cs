/*
 * Names two analytics event kinds with explicit integer values 0 and 1.
 */
namespace Welratra.Controller.Desktop.SCLib
{
    public enum AnalyticsEvent
    {
        ViewOpenClosePropertyChange = 0,
        ViewFocus = 1,
    }
}
