/*
 * Tracks whether a usable network connection exists and raises NetworkAvailable,
 * NetworkUnavailable or NetworkRefresh when the state is rechecked. StartMonitoring takes a silent
 * first reading, then listens for OS address and availability changes and for power suspend and
 * resume. Each signal queues a recheck on the dispatcher captured at construction, so checks and
 * events run on that thread. An adapter counts as usable when it is up, is not a tunnel or
 * loopback, and has both sent and received IPv4 bytes. While no network is found, the monitor can
 * poll once a second for up to 60 ticks. While the firewall does not report the app as enabled, it
 * polls the firewall state each second and rechecks the network when that state flips.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Threading;
using Microsoft.Win32;
using WelratraAdmWrapper;
using Welratra.Controller.Desktop.Logging;

namespace Welratra.Controller.Desktop.Utilities
{
    public class NetworkMonitor
    {
        /// <summary>
        /// At one tick per second this allows about one minute of network polling.
        /// </summary>
        private const int MaxNetworkPollCount = 60;
        /// <summary>
        /// GetMacAddress returns this value when no usable adapter reports an address.
        /// </summary>
        public const string DefaultEmptyMacAddress = "00:00:00:00:00:00";

        private int networkPollCount;
        private DispatcherTimer firewallPollTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 1) };
        private DispatcherTimer networkPollTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 1) };

        /// <summary>
        /// These hold the last values seen by HasNetworkChanged. Starting from an empty string and
        /// 0, the first comparison that finds any adapter or a different SSID reports a change.
        /// </summary>
        private string lastSSID = "";
        private int lastAdapterCount;

        /// <summary>
        /// This is the dispatcher of the constructing thread; the timers created in the field
        /// initializers also tick there. Queued checks, ForceNetworkUnavailable and their events
        /// all run on it.
        /// </summary>
        private Dispatcher externalCommunicationThreadDispatcher;
        /// <summary>
        /// Holds the firewall state recorded by the last ResetFirewallPolling; each firewall tick
        /// compares against it.
        /// </summary>
        private bool previousFirewallState;

        public NetworkMonitor()
        {
            externalCommunicationThreadDispatcher = Dispatcher.CurrentDispatcher;
            IsNetworkAvailable = false;
            HasWifi = false;
        }

        #region Network Monitoring Methods

        public void StartMonitoring()
        {
            IsNetworkAvailable = false;
            // With fireEvents false, this first reading sets IsNetworkAvailable and HasWifi
            // without raising events, and it never reaches StartNetworkPolling.
            CheckNetworkAvailability(false);
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
            NetworkChange.NetworkAddressChanged += NetworkChange_NetworkAddressChanged;
            NetworkChange.NetworkAvailabilityChanged += NetworkChange_NetworkAvailabilityChanged;
            // Firewall polling starts only when the app is not yet enabled in the firewall.
            ResetFirewallPolling(IsFirewallEnabled());
        }

        public void StopMonitoring()
        {
            SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;
            NetworkChange.NetworkAddressChanged -= NetworkChange_NetworkAddressChanged;
            NetworkChange.NetworkAvailabilityChanged -= NetworkChange_NetworkAvailabilityChanged;
            StopFirewallPolling();
            StopNetworkPolling();
            // The flag is cleared without raising NetworkUnavailable.
            IsNetworkAvailable = false;
        }

        public event EventHandler NetworkAvailable;
        /// <summary>
        /// The handler receives a NetworkChangedEventArgs behind the plain EventHandler signature,
        /// so listeners must cast to read HasNetworkChanged. Calling HasNetworkChanged also updates
        /// the remembered SSID and adapter count, so only the first event after a change sees true.
        /// </summary>
        protected void OnNetworkAvailable()
        {
            var handler = NetworkAvailable;
            if (handler != null)
            {
                handler(this, HasNetworkChanged() ? new NetworkChangedEventArgs { HasNetworkChanged = true } : new NetworkChangedEventArgs { HasNetworkChanged = false });
            }
        }

        public event EventHandler NetworkUnavailable;
        protected void OnNetworkUnavailable()
        {
            var handler = NetworkUnavailable;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler NetworkRefresh;
        protected void OnNetworkRefresh()
        {
            var handler = NetworkRefresh;
            if (handler != null)
            {
                handler(this, HasNetworkChanged() ? new NetworkChangedEventArgs { HasNetworkChanged = true } : new NetworkChangedEventArgs { HasNetworkChanged = false });
            }
        }

        /// <summary>
        /// For example, if the last values were one adapter and SSID A, a move to SSID B returns
        /// true once; the next call with the same values returns false.
        /// </summary>
        private bool HasNetworkChanged()
        {

            // Check the number of network adapters, if the count changed we've added or removed a network adapter (this can indicate a change)
            int numberOfAdapters = IterateGoodNetworkInterfaces().Count();
            string ssid = "";
            string bssid = "";
            bool networkOpen = false;

            // The SSID comes from the admin proxy's wireless adapter query. The BSSID and
            // open-network outputs are not used in the comparison.
            WelratraAdminProxy.getInstance().runSafely(admin => admin.WiFiDoesAdapterExist(out ssid, out bssid, out networkOpen));


            // If the SSID is different and/or the number of adapters has changed, remember the new values
            if ((ssid != lastSSID) || (numberOfAdapters != lastAdapterCount))
            {
                lastSSID = ssid;
                lastAdapterCount = numberOfAdapters;
                return true;
            }
            return false;
        }

        #endregion

        #region Network Check Methods

        public bool IsNetworkAvailable { get; private set; }
        public bool HasWifi { get; private set; }

        public static bool IsFirewallTurnedOn()
        {
            bool isOn = false;
            // isOn is false unless the proxy runs the lambda and FwIsOn reports true.
            WelratraAdminProxy.getInstance().runSafely(admin => isOn = admin.FwIsOn());
            return isOn;
        }

        public static bool IsFirewallEnabled()
        {
            string welratraExePath = App.WelratraExePath;
            bool isEnabled = false;
            // Returns false when the exe path is empty or runSafely reports failure, even if the
            // lambda had already set isEnabled.
            if (string.IsNullOrEmpty(welratraExePath) || !WelratraAdminProxy.getInstance().runSafely(admin => isEnabled = admin.FwIsAppEnabled(welratraExePath), "IsFirewallEnabled"))
            {
                isEnabled = false;
            }
            return isEnabled;
        }

        public static bool EnableFirewall(string programName)
        {
            string welratraExePath = App.WelratraExePath;
            if (string.IsNullOrEmpty(programName))
            {
                programName = "Welratra Controller";
            }
            // Returns false without calling the proxy when the exe path is empty; otherwise it
            // returns runSafely's result.
            return !string.IsNullOrEmpty(welratraExePath) && WelratraAdminProxy.getInstance().runSafely(admin => admin.FwEnableApp(welratraExePath, programName), "EnableFirewall");
        }

        public bool EnableFirewall()
        {
            bool result = EnableFirewall(null);
            // Queues a recheck, because enabling the rule may change what the network checks see.
            CheckNetworkAvailabilityAsync();
            return result;
        }

        private void ResetFirewallPolling(bool isFirewallEnabled)
        {
            // Always stops first, so the Tick handler is never attached twice.
            StopFirewallPolling();
            if (!isFirewallEnabled)
            {
                firewallPollTimer.Tick += firewallPollTimer_Tick;
                firewallPollTimer.Start();
            }
            previousFirewallState = isFirewallEnabled;
        }

        private void StopFirewallPolling()
        {
            // IsEnabled tracks the subscription, because the timer runs only after Tick is
            // attached and this is the only place it is stopped.
            if (firewallPollTimer.IsEnabled)
            {
                firewallPollTimer.Stop();
                firewallPollTimer.Tick -= firewallPollTimer_Tick;
            }
        }

        private void firewallPollTimer_Tick(object sender, EventArgs e)
        {
            var newIsFirewallEnabled = IsFirewallEnabled();
            // Reacts only when the state flips. A change from false to true stops polling, since
            // ResetFirewallPolling with true does not restart the timer, and then queues a network
            // recheck.
            if (newIsFirewallEnabled != previousFirewallState)
            {
                ResetFirewallPolling(newIsFirewallEnabled);
                CheckNetworkAvailabilityAsync();
            }
        }

        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            switch(e.Mode)
            {
                case PowerModes.Suspend:
                    LogManager.Logger.LogInformation("PowerModeChanged: Suspend");
                    // Raises NetworkUnavailable through the dispatcher queue. The unhooking below
                    // means address and availability changes during suspend queue no checks until
                    // Resume hooks them again.
                    ForceNetworkUnavailable();
                    NetworkChange.NetworkAddressChanged -= NetworkChange_NetworkAddressChanged;
                    NetworkChange.NetworkAvailabilityChanged -= NetworkChange_NetworkAvailabilityChanged;
                    break;

                case PowerModes.Resume:
                    LogManager.Logger.LogInformation("PowerModeChanged: Resume");
                    CheckNetworkAvailabilityAsync();
                    NetworkChange.NetworkAddressChanged += NetworkChange_NetworkAddressChanged;
                    NetworkChange.NetworkAvailabilityChanged += NetworkChange_NetworkAvailabilityChanged;
                    break;
            }
         }

        private void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            LogManager.Logger.LogInformation("NetworkAvailabilityChanged");
            CheckNetworkAvailabilityAsync();
        }

        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            LogManager.Logger.LogInformation("NetworkAddressChanged");
            CheckNetworkAvailabilityAsync();
        }

        private void networkPollTimer_Tick(object sender, EventArgs e)
        {
            // Passes false so a poll tick does not stop the polling it belongs to.
            CheckNetworkAvailabilityAsync(false);
            networkPollCount++;
            // After 60 ticks with no usable adapter, polling ends until an OS event, a resume or a
            // firewall change triggers another check.
            if(networkPollCount >= MaxNetworkPollCount)
            {
                StopNetworkPolling();
            }
        }

        private void StartNetworkPolling()
        {
            if(!networkPollTimer.IsEnabled)
            {
                networkPollCount = 0;
                networkPollTimer.Tick += networkPollTimer_Tick;
                networkPollTimer.Start();
            }
        }

        private void StopNetworkPolling()
        {
            if(networkPollTimer.IsEnabled)
            {
                networkPollTimer.Stop();
                networkPollTimer.Tick -= networkPollTimer_Tick;
                networkPollCount = 0;
            }
        }

        private void CheckNetworkAvailabilityAsync(bool resetNetworkPolling)
        {
            // BeginInvoke queues the check and returns immediately; queued checks always raise
            // events.
            externalCommunicationThreadDispatcher.BeginInvoke(new Action(() => CheckNetworkAvailability(true, resetNetworkPolling)));
        }

        private void CheckNetworkAvailabilityAsync()
        {
            const bool resetNetworkPolling = true;
            CheckNetworkAvailabilityAsync(resetNetworkPolling);
        }

        private void CheckNetworkAvailability(bool fireEvents, bool resetNetworkPolling)
        {
            // A fresh signal cancels any running poll. If the network is still unavailable, the
            // branch below may start polling again.
            if(resetNetworkPolling)
            {
                StopNetworkPolling();
            }
            var oldIsAvailable = IsNetworkAvailable;
            var newIsAvailable = IterateGoodNetworkInterfaces().Count() > 0;
            HasWifi = IterateGoodNetworkInterfaces(true).Count() > 0;
            IsNetworkAvailable = newIsAvailable;
            if(fireEvents)
            {
                // we were and still are available
                if(oldIsAvailable && newIsAvailable != false)
                {
                    OnNetworkRefresh();
                }
                // we are now unavailable
                else if(oldIsAvailable)
                {
                    OnNetworkUnavailable();
                }
                // we are now available
                else if(newIsAvailable)
                {
                    OnNetworkAvailable();
                }
                // we aren't available and aren't polling
                else if(resetNetworkPolling && !firewallPollTimer.IsEnabled && !networkPollTimer.IsEnabled)
                {
                    StartNetworkPolling();
                }
            }
            // Once either reading saw a network, polling stops. This covers a poll tick that finds
            // the network: it passes resetNetworkPolling false, so the earlier stop was skipped.
            if(oldIsAvailable || newIsAvailable)
            {
                if(networkPollTimer.IsEnabled)
                {
                    StopNetworkPolling();
                }
            }
        }

        private void CheckNetworkAvailability(bool fireEvents)
        {
            const bool resetNetworkPolling = true;
            CheckNetworkAvailability(fireEvents, resetNetworkPolling);
        }

        private void CheckNetworkAvailability()
        {
            const bool fireEvents = true;
            CheckNetworkAvailability(fireEvents);
        }

        private void ForceNetworkUnavailable()
        {
            // Queued like the checks, so it runs on the monitor's dispatcher after any checks
            // already waiting in the queue.
            externalCommunicationThreadDispatcher.BeginInvoke(new Action(() =>
                                                                   {
                                                                       IsNetworkAvailable = false;
                                                                       HasWifi = false;
                                                                       OnNetworkUnavailable();
                                                                   }));
        }

        private static IEnumerable<NetworkInterface> IterateGoodNetworkInterfaces()
        {
            const bool wifiOnly = false;
            return IterateGoodNetworkInterfaces(wifiOnly);
        }

        /// <summary>
        /// This is a lazy iterator, so each enumeration queries the OS again. If listing the
        /// adapters fails, the sequence is empty, which reads as no network.
        /// </summary>
        private static IEnumerable<NetworkInterface> IterateGoodNetworkInterfaces(bool wifiOnly)
        {
            NetworkInterface[] nics = null;
            try
            {
                nics = NetworkInterface.GetAllNetworkInterfaces();
            }
            catch (NetworkInformationException ex)
            {
                LogManager.Logger.LogError(ex, "Failed to get network interfaces: ");
            }

            if (nics != null)
            {
                foreach (NetworkInterface adapter in nics)
                {
                    if (adapter != null &&
                        adapter.OperationalStatus == OperationalStatus.Up &&
                        adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel &&
                        adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                        (!wifiOnly || adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211))
                    {
                        IPv4InterfaceStatistics statistics = null;
                        try
                        {
                            statistics = adapter.GetIPv4Statistics();
                        }
                        catch (NetworkInformationException ex)
                        {
                            LogManager.Logger.LogError(ex, "Failed to retreive statistics on a network interface: ");
                        }

                        // Traffic must flow both ways: an adapter that is up but has not both sent
                        // and received bytes is not counted. Adapters whose statistics query
                        // throws are skipped.
                        if (statistics != null && statistics.BytesReceived > 0 && statistics.BytesSent > 0)
                        {
                            yield return adapter;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the first usable adapter with a non-blank address, in the order
        /// GetAllNetworkInterfaces returns them. PhysicalAddress.ToString gives hex digits without
        /// separators.
        /// </summary>
        public static string GetMacAddress()
        {
            PhysicalAddress pAddr = null;
            foreach(NetworkInterface adapter in IterateGoodNetworkInterfaces())
            {
                if(adapter != null)
                {
                    pAddr = adapter.GetPhysicalAddress();
                    if (pAddr != null)
                    {
                        var addr = pAddr.ToString();
                        if (!String.IsNullOrWhiteSpace(addr))
                        {
                            return addr;
                        }
                    }
                }
            }
            return DefaultEmptyMacAddress;
        }

        #endregion
    }
}
