// Stand-in for the admin helper WelratraAdmWrapper (an elevated COM class that is not to be had).
// It holds only the members the program calls. NsWriteShareFile writes the file; the firewall,
// file-sharing, sleep and elevation calls keep their state in this process (shared by all
// instances, as the machine's settings would be) instead of changing the machine.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace WelratraAdmWrapper
{
    public class WelratraAdminGlue
    {
        private static readonly object stateLock = new object();
        private static readonly Dictionary<string, string> enabledApps = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, string> uiStrings = new Dictionary<string, string>();
        private static bool firewallOn = true;
        private static bool fileAndPrintSharingEnabled;
        private static bool sleepSettingsEnabled;

        private bool isElevated;

        public void Elevate()
        {
            isElevated = true;
        }

        public bool FwIsOn()
        {
            lock (stateLock)
            {
                return firewallOn;
            }
        }

        public bool FwIsAppEnabled(string path)
        {
            lock (stateLock)
            {
                // With the firewall off every program is reachable.
                return !firewallOn || (path != null && enabledApps.ContainsKey(path));
            }
        }

        public void FwEnableApp(string path, string name)
        {
            lock (stateLock)
            {
                enabledApps[path] = name;
            }
        }

        public void FwEnableService(string path, string name)
        {
            FwEnableApp(path, name);
            // A service is also asked after by its name.
            FwEnableApp(name, path);
        }

        public bool FwIsFileAndPrintSharingEnabled()
        {
            lock (stateLock)
            {
                return fileAndPrintSharingEnabled;
            }
        }

        public void FwEnableFileAndPrintSharing()
        {
            lock (stateLock)
            {
                fileAndPrintSharingEnabled = true;
            }
        }

        /// <summary>
        /// True when a wireless adapter is up. The SSID and BSSID are not known here and stay empty.
        /// </summary>
        public bool WiFiDoesAdapterExist(out string ssid, out string bssid, out bool open)
        {
            ssid = "";
            bssid = "";
            open = false;
            return NetworkInterface.GetAllNetworkInterfaces().Any(n =>
                n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 && n.OperationalStatus == OperationalStatus.Up);
        }

        public void NsWriteShareFile(string path, string xml)
        {
            string directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            File.WriteAllText(path, xml);
        }

        public void NsAddUIString(string key, string value)
        {
            lock (stateLock)
            {
                uiStrings[key] = value;
            }
        }

        public void PwAdjustSleepSettings(string name, string reason)
        {
            lock (stateLock)
            {
                sleepSettingsEnabled = true;
            }
        }

        public bool PwIsSleepSettingsEnabled()
        {
            lock (stateLock)
            {
                return sleepSettingsEnabled;
            }
        }
    }
}
