namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// The household connection states, numbered as the library's household state
    /// (SCHouseholdState). HouseholdState takes its values from these.
    /// </summary>
    public enum State
    {
        ACPSTATE_Unknown,
        ACPSTATE_NoEstablishedHousehold,
        ACPSTATE_ConnectingNoNetwork,
        ACPSTATE_ConnectingSearching,
        ACPSTATE_CannotFindHousehold,
        ACPSTATE_FirewallNotConfigured,
        ACPSTATE_Resetting,
        ACPSTATE_BusinessIncompatible,
        ACPSTATE_AllHidden,
        ACPSTATE_AllBridges,
        ACPSTATE_AllUnconfigured,
        ACPSTATE_Incompatible,
        ACPSTATE_EndOfLife,
        ACPSTATE_InsecureAccount,
        ACPSTATE_ConnectedAndReady,
        ACPSTATE_LimitedConnectivityGuestMode,
        ACPSTATE_Updating
    }
}
