/*
 * Two enums describe a household's state: HouseholdState gives the overall condition and
 * HouseholdSubState a finer detail, with every member explicitly numbered from zero.
 */
using System.Windows;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    public enum HouseholdState
    {
        /// <summary>
        /// Zero, so a HouseholdState that is never assigned reads as NoEstablishedHousehold.
        /// </summary>
        NoEstablishedHousehold = 0,
        ConnectedNoZones = 1,
        ConnectedIncompatibleHousehold = 2,
        ConnectedNonPlayableZones = 3,
        ConnectedPlayableZones = 4,
        AllUnconfigured = 5,
    }

    public enum HouseholdSubState
    {
        None = 0,
        NoNetwork = 1,
        NoDevices = 2,
        AllHiddenDevices = 3,
        AllBridgeDevices = 4,
        AllIncompatible = 5,
        FirewallNotConfigured = 6,
    }
}
