/*
 * Twelve display states numbered 0 to 11, covering readiness, connection progress, search
 * failures, resetting and unsupported setups.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// UI's view of the Household state
    /// </summary>
    public enum ViewHouseholdState
    {
        /// <summary>
        /// Because this member is zero, it is the default of a value that is never assigned.
        /// </summary>
        ConnectedAndReady = 0,
        NoEstablishedHousehold = 1,
        InitialConnecting = 2,
        ConnectingNoNetwork = 3,
        ConnectingSearching = 4,
        CannotFindHousehold = 5,
        FirewallNotConfigured = 6,
        Resetting = 7,
        AllHidden = 8,
        AllBridges = 9,
        AllUnconfigured = 10,
        Incompatible = 11
    } ;
}
