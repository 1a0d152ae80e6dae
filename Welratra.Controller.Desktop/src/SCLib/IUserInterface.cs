/*
 * Declares a parameterless UI-thread callback delegate and five interfaces. Each interface extends
 * IListenerUser and exposes one settable view model: action, busy, debug, household state or
 * household. A class can implement several of them to hold more than one view model.
 */
using System;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.SCLib;

namespace Welratra.Controller.Desktop.SCLib
{
    public delegate void UIThreadHandler();

    public interface IActionUser: IListenerUser
    {
        ActionViewModel Action
        {
            get;
            set;
        }
    }

    public interface IBusyUser: IListenerUser
    {
        BusyViewModel Busy
        {
            get;
            set;
        }
        
    }

    public interface IDebugUser: IListenerUser
    {
        DebugViewModel Debug
        {
            get;
            set;
        }
        
    }

    public interface IHouseholdStateUser: IListenerUser
    {
        ViewModel.HouseholdState HouseholdState
        {
            get;
            set;
        }
        
    }

    public interface IHouseholdUser: IListenerUser
    {
        HouseholdViewModel Household
        {
            get;
            set;
        }
        
    }
        
}
