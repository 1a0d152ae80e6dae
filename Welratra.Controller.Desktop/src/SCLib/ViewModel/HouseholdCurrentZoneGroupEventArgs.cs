/*
 * Carries the identifier of the household's current zone group to event handlers.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    public class HouseholdCurrentZoneGroupEventArgs : EventArgs
    {
        public string CurrentZoneGroupId { get; set; }
    }
}
