using System;
using System.Collections.ObjectModel;
using System.Timers;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// Event args for current zone group change events in the household.
    /// </summary>
    public class HouseholdCurrentZoneGroupEventArgs : EventArgs
    {
        /// <summary>
        /// Identifies the household's current zone group; it may be null when the sender sets none.
        /// </summary>
        public string CurrentZoneGroupId { get; set; }
    }

    /// <summary>
    /// Event args for topology change events in the household.
    /// </summary>
    public class HouseholdTopologyEventArgs : HouseholdCurrentZoneGroupEventArgs
    {
        /// <summary>
        /// Topology args also carry the current zone group Id through the base class, so one
        /// handler type can serve both events.
        /// </summary>
        public uint NumberOfZones { get; set; }
        public Collection<SCIZoneGroup> ZoneGroups { get; set; }
        /// <summary>
        /// The household that raised the change, kept here in addition to the event's own sender
        /// argument.
        /// </summary>
        public SCIHousehold Sender { get; set; }
    }
}
