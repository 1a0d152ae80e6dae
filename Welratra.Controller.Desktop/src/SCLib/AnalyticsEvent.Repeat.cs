/*
 * Names two analytics event kinds, a view opening or closing and view focus.
 */
namespace Welratra.Controller.Desktop.SCLib
{
    public enum AnalyticsEvent
    {
        ViewOpenClosePropertyChange,
        ViewFocus
    }
}
