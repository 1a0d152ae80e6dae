namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// Each member takes the value of its State constant, so member order here does not change any
    /// value. A native state with no member here casts to an unnamed number rather than failing.
    /// IWizardViewModel checks these states to decide whether to abort a wizard.
    /// </summary>
    public enum HouseholdState
    {
        Unknown = State.ACPSTATE_Unknown, // == SCHouseholdState_Unknown, aka UI wants to know
        NoEstablishedHousehold = State.ACPSTATE_NoEstablishedHousehold, // User needs to create/join a household.
        ConnectingNoNetwork = State.ACPSTATE_ConnectingNoNetwork, // User should set up a network connection.
        ConnectingSearching = State.ACPSTATE_ConnectingSearching, // Searching for hosting device.
        CannotFindHousehold = State.ACPSTATE_CannotFindHousehold, // Contacted device, but it's not answering for household
        FirewallNotConfigured = State.ACPSTATE_FirewallNotConfigured, // User needs to configure thier firewall.
        Resetting = State.ACPSTATE_Resetting, // Rebooting to factory default.
        BusinessIncompatible = State.ACPSTATE_BusinessIncompatible,// Device is configured w/systemType enterprise and it found other devices of consumer systemType.
        AllHidden = State.ACPSTATE_AllHidden, // Household consists entirely of hidden devices.
        AllBridges = State.ACPSTATE_AllBridges, // Household is entirely bridges.
        AllUnconfigured = State.ACPSTATE_AllUnconfigured, // Unconfigured devices need configure.
        Incompatible = State.ACPSTATE_Incompatible, // Hardware device unsupported, or HH incompatible
        EndOfLife = State.ACPSTATE_EndOfLife,
        InsecureAccount = State.ACPSTATE_InsecureAccount, // An account with a weak password was found in the household during a handshake.
        ConnectedAndReady = State.ACPSTATE_ConnectedAndReady, // This is the desired state.
        LimitedConnectivityGuestMode = State.ACPSTATE_LimitedConnectivityGuestMode,
        Updating = State.ACPSTATE_Updating
        // If you add enums and wish to keep this enum in sync, add them below Updating and correct any below as necessary
    };
}
