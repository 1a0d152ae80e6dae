/*
 * Interfaces extending IListenerUser. Each adds one settable property through which the
 * implementer receives a single model: the action, busy, debug or household view model, or the
 * household state.
 */
using Welratra.Controller.Desktop.SCLib.ViewModel;

namespace Welratra.Controller.Desktop.SCLib
{
    public interface IActionUser : IListenerUser
    {
        ActionViewModel Action { get; set; }
    }

    public interface IBusyUser : IListenerUser
    {
        BusyViewModel Busy { get; set; }
    }

    public interface IDebugUser : IListenerUser
    {
        DebugViewModel Debug { get; set; }
    }

    public interface IHouseholdStateUser : IListenerUser
    {
        HouseholdState HouseholdState { get; set; }
    }

    public interface IHouseholdUser : IListenerUser
    {
        HouseholdViewModel Household { get; set; }
    }
}
