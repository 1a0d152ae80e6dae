/*
 * Lists the states a household connection can report; Unknown comes first, so a
 * default-initialized value reads as Unknown.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public enum HouseholdState
    {
        Unknown,
        NoEstablishedHousehold,
        ConnectingNoNetwork,
        ConnectingSearching,
        CannotFindHousehold,
        FirewallNotConfigured,
        Resetting,
        AllHidden,
        AllBridges,
        AllUnconfigured,
        Incompatible,
        EndOfLife,
        MixedAccount,
        ConnectedAndReady,
        LimitedConnectivityGuestMode,
    }
}
