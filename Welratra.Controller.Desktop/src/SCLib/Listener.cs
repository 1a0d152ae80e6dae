using System;
using System.Collections.Generic;
using Welratra.Controller.Desktop.Actions;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    /// <summary>
    /// The hub between the library and the program. App starts it with the initialised library;
    /// it holds the library (Library), the root of the view models (Root) and the household's
    /// connection state, and hands the shared view models and that state to every registered
    /// listener user (windows, panels, the startup listener).
    /// </summary>
    public class Listener
    {
        private static readonly Listener singleton = new Listener();

        private readonly List<IListenerUser> users = new List<IListenerUser>();
        private ViewModel.HouseholdState householdState = ViewModel.HouseholdState.Unknown;
        private SCIHousehold household;
        private HouseholdStateEventSink householdStateEventSink;
        private NetworkMonitor networkMonitor;
        private bool isResetting;
        private BusyFocusPreserver focusManager;

        private Listener()
        {
        }

        public static Listener Singleton
        {
            get { return singleton; }
        }

        public LibraryManager Library { get; private set; }

        public RootViewModel Root { get; private set; }

        /// <summary>
        /// Which element asked for the busy display, so that it gets the focus back afterwards.
        /// </summary>
        public BusyFocusPreserver FocusManager
        {
            get
            {
                if (focusManager == null)
                {
                    focusManager = new BusyFocusPreserver();
                }
                return focusManager;
            }
        }

        public ViewModel.HouseholdState HouseholdState
        {
            get { return householdState; }
        }

        /// <summary>
        /// Set while the controller resets; the household then stays in the Resetting state.
        /// </summary>
        public bool IsResetting
        {
            get { return isResetting; }
            set
            {
                isResetting = value;
                UpdateHouseholdState();
            }
        }

        /// <summary>
        /// As the network monitor finds it; true while no monitor runs.
        /// </summary>
        public bool IsNetworkAvailable
        {
            get { return networkMonitor == null || networkMonitor.IsNetworkAvailable; }
        }

        /// <summary>
        /// Binds the program to the initialised library: sets the program's ActionFactory on it and
        /// joins the household, whose state the users get.
        /// </summary>
        public void Start(SCILibrary library)
        {
            Library = new LibraryManager(library, new ActionFactory());
            UpdateHouseholdState();
        }

        /// <summary>
        /// Builds the view models over the started library (Root) and hands them to the users.
        /// </summary>
        public void CreateViewModels()
        {
            Root = new RootViewModel();
            Root.Library = Library.Library;
            Root.ActionFactory = Library.ActionFactory;

            // Users registered before the view models existed get them now.
            foreach (IListenerUser user in users.ToArray())
            {
                HandViewModelsTo(user);
            }
        }

        /// <summary>
        /// Watches the network and the firewall; a change makes the library search again.
        /// </summary>
        public void StartNetworkMonitoring()
        {
            networkMonitor = new NetworkMonitor();
            networkMonitor.NetworkAvailable += networkMonitor_NetworkChanged;
            networkMonitor.NetworkUnavailable += networkMonitor_NetworkChanged;
            networkMonitor.NetworkRefresh += networkMonitor_NetworkChanged;
            networkMonitor.StartMonitoring();
            UpdateHouseholdState();
        }

        /// <summary>
        /// Lets go of the library before it ends (SCLibTerm).
        /// </summary>
        public void Stop()
        {
            if (networkMonitor != null)
            {
                networkMonitor.StopMonitoring();
                networkMonitor = null;
            }
            UnsubscribeHousehold();
            if (Root != null)
            {
                Root.ActionFactory = null;
                Root.Library = null;
            }
            Library = null;
            householdState = ViewModel.HouseholdState.Unknown;
        }

        public void RegisterUser(IListenerUser user)
        {
            if (user != null && !users.Contains(user))
            {
                users.Add(user);
                HandViewModelsTo(user);
            }
        }

        public void UnregisterUser(IListenerUser user)
        {
            users.Remove(user);
        }

        public void LogSclibError(string error)
        {
            LogManager.Logger.LogError("SCLib error: " + error);
        }

        /// <summary>
        /// The firewall can be configured when it is on and does not let the program through.
        /// </summary>
        public bool ConfigureFirewallCanExecute()
        {
            return NetworkMonitor.IsFirewallTurnedOn() && !NetworkMonitor.IsFirewallEnabled();
        }

        /// <summary>
        /// Lets the program through the firewall (with elevation), then searches again.
        /// </summary>
        public void ConfigureFirewallExecuted()
        {
            if (WelratraAdminProxy.createElevatedInstance())
            {
                try
                {
                    if (networkMonitor != null)
                    {
                        networkMonitor.EnableFirewall();
                    }
                    else
                    {
                        NetworkMonitor.EnableFirewall(null);
                    }
                }
                finally
                {
                    WelratraAdminProxy.releaseElevation();
                }
            }
            UpdateHouseholdState();
        }

        private void HandViewModelsTo(IListenerUser user)
        {
            IHouseholdStateUser householdStateUser = user as IHouseholdStateUser;
            if (householdStateUser != null)
            {
                householdStateUser.HouseholdState = householdState;
            }
            if (Root == null)
            {
                return;
            }
            IActionUser actionUser = user as IActionUser;
            if (actionUser != null)
            {
                actionUser.Action = Root.Action;
            }
            IBusyUser busyUser = user as IBusyUser;
            if (busyUser != null)
            {
                busyUser.Busy = Root.Busy;
            }
            IDebugUser debugUser = user as IDebugUser;
            if (debugUser != null)
            {
                debugUser.Debug = Root.Debug;
            }
            IHouseholdUser householdUser = user as IHouseholdUser;
            if (householdUser != null)
            {
                householdUser.Household = Root.Household;
            }
        }

        private void networkMonitor_NetworkChanged(object sender, EventArgs e)
        {
            if (Library != null)
            {
                Library.NetworkChanged();
            }
            UpdateHouseholdState();
        }

        private void householdStateEventSink_StateChanged(object sender, EventArgs e)
        {
            UpdateHouseholdState();
        }

        /// <summary>
        /// Works out the household state anew and, when it changed, hands it to the view models
        /// and the users.
        /// </summary>
        private void UpdateHouseholdState()
        {
            if (Library == null)
            {
                return;
            }
            ViewModel.HouseholdState state = ReadHouseholdState();
            if (state == householdState)
            {
                return;
            }
            LogManager.Logger.LogInformation("Listener: household state " + householdState + " -> " + state);
            householdState = state;
            if (Root != null)
            {
                Root.UpdateHouseholdState(state);
            }
            foreach (IListenerUser user in users.ToArray())
            {
                IHouseholdStateUser householdStateUser = user as IHouseholdStateUser;
                if (householdStateUser != null)
                {
                    householdStateUser.HouseholdState = state;
                }
            }
        }

        private ViewModel.HouseholdState ReadHouseholdState()
        {
            if (IsResetting)
            {
                return ViewModel.HouseholdState.Resetting;
            }
            if (!IsNetworkAvailable)
            {
                return ViewModel.HouseholdState.ConnectingNoNetwork;
            }

            SCIHousehold currentHousehold = Library.Library.getHousehold();
            if (currentHousehold == null)
            {
                UnsubscribeHousehold();
                // No household is found: a firewall that keeps the program out may be the reason.
                if (networkMonitor != null && NetworkMonitor.IsFirewallTurnedOn() && !NetworkMonitor.IsFirewallEnabled())
                {
                    return ViewModel.HouseholdState.FirewallNotConfigured;
                }
                return ViewModel.HouseholdState.NoEstablishedHousehold;
            }

            SCIZoneGroupMgr zoneGroupMgr = SCIZoneGroupMgr.getInterface(currentHousehold);
            if (zoneGroupMgr == null)
            {
                return ViewModel.HouseholdState.ConnectingSearching;
            }
            SubscribeHousehold(currentHousehold, zoneGroupMgr);
            return FromZoneGroupMgrState(zoneGroupMgr.getState());
        }

        /// <summary>
        /// The household state that the zone group manager's state means.
        /// </summary>
        private static ViewModel.HouseholdState FromZoneGroupMgrState(SCIZoneGroupMgr.ZMState state)
        {
            switch (state)
            {
                case SCIZoneGroupMgr.ZMState.ZM_STATE_NORMAL:
                    return ViewModel.HouseholdState.ConnectedAndReady;
                case SCIZoneGroupMgr.ZMState.ZM_STATE_ALL_ZONES_HIDDEN:
                    return ViewModel.HouseholdState.AllHidden;
                case SCIZoneGroupMgr.ZMState.ZM_STATE_ORPHANED_PLAYERS:
                case SCIZoneGroupMgr.ZMState.ZM_STATE_NO_PLAYERS:
                    return ViewModel.HouseholdState.NoEstablishedHousehold;
                case SCIZoneGroupMgr.ZMState.ZM_STATE_NO_ZONES_FOUND:
                    return ViewModel.HouseholdState.ConnectingSearching;
                case SCIZoneGroupMgr.ZMState.ZM_STATE_NO_ZONES_FOUND_WRONG_AP:
                case SCIZoneGroupMgr.ZMState.ZM_STATE_NO_ZONES_FOUND_EXISTING_HH:
                    return ViewModel.HouseholdState.CannotFindHousehold;
                case SCIZoneGroupMgr.ZMState.ZM_STATE_NO_ZONES_FOUND_UNATTACHED_ZONES:
                case SCIZoneGroupMgr.ZMState.ZM_STATE_ALL_UNCONFIGURED:
                    return ViewModel.HouseholdState.AllUnconfigured;
                case SCIZoneGroupMgr.ZMState.ZM_STATE_INSECURE_ACCOUNT:
                    return ViewModel.HouseholdState.InsecureAccount;
                case SCIZoneGroupMgr.ZMState.ZM_STATE_EOL_NO_UPDATES:
                    return ViewModel.HouseholdState.EndOfLife;
                case SCIZoneGroupMgr.ZMState.ZM_STATE_INCOMPATIBLE:
                    return ViewModel.HouseholdState.Incompatible;
                case SCIZoneGroupMgr.ZMState.ZM_STATE_GUEST_LC:
                    return ViewModel.HouseholdState.LimitedConnectivityGuestMode;
                case SCIZoneGroupMgr.ZMState.ZM_STATE_UPDATING:
                    return ViewModel.HouseholdState.Updating;
            }
            return ViewModel.HouseholdState.Unknown;
        }

        /// <summary>
        /// The state is read again whenever the household's rooms change.
        /// </summary>
        private void SubscribeHousehold(SCIHousehold currentHousehold, SCIZoneGroupMgr zoneGroupMgr)
        {
            if (householdStateEventSink != null && household != null && household.getID() == currentHousehold.getID())
            {
                return;
            }
            UnsubscribeHousehold();
            household = currentHousehold;
            householdStateEventSink = new HouseholdStateEventSink(zoneGroupMgr);
            householdStateEventSink.ZoneGroupsChanged.Event += householdStateEventSink_StateChanged;
        }

        private void UnsubscribeHousehold()
        {
            if (householdStateEventSink != null)
            {
                householdStateEventSink.ZoneGroupsChanged.Event -= householdStateEventSink_StateChanged;
                householdStateEventSink = null;
            }
            household = null;
        }

        /// <summary>
        /// The household's zone group manager's events that can change the household state.
        /// </summary>
        private class HouseholdStateEventSink : EventSink<SCIZoneGroupMgr>
        {
            public HouseholdStateEventSink(SCIZoneGroupMgr sender)
                : base(sender)
            {
                ZoneGroupsChanged = new EventWrapper<EventArgs, SCIZoneGroupMgr>(this)
                {
                    EventId = sclib.SCIHOUSEHOLD_ONZONEGROUPSCHANGED_EVENT,
                    GenerateEventArgs = sender2 => EventArgs.Empty
                };
                AddEventWrapper(ZoneGroupsChanged);
            }

            public EventWrapper<EventArgs, SCIZoneGroupMgr> ZoneGroupsChanged { get; private set; }

            protected override void Subscribe(SCIZoneGroupMgr sender)
            {
                sender.subscribe(this);
            }

            protected override void Unsubscribe(SCIZoneGroupMgr sender)
            {
                sender.unsubscribe(this);
            }
        }
    }
}
