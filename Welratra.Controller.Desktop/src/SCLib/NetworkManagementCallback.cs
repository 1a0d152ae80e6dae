/*
 * Answers the library's network and app-launch queries. The network type comes from the shared
 * listener's availability flag, and SSID refreshes are passed on as a library network-change
 * notice. Opening an app is limited to http and https URLs, which are handed to the hyperlink
 * helper.
 */
using Welratra.SCLib.Interop;

using System;

using Welratra.Controller.Desktop.Logging;

namespace Welratra.Controller.Desktop.SCLib
{
    class NetworkManagementCallback : SCINetworkManagementDelegateSwigBase
    {
        public override SCINetworkManagementDelegate.NetworkType getNetworkType()
        {
            // Only two answers exist: any available network is reported as WIFI, and otherwise the
            // result is NONE.
            if (Listener.Singleton.IsNetworkAvailable)
                return SCINetworkManagementDelegate.NetworkType.NetworkType_WIFI;
            else
                return SCINetworkManagementDelegate.NetworkType.NetworkType_NONE;
            
        }

        public override void refreshSSID(bool bShouldFireEvent)
        {
            // The flag is ignored; every call notifies the library.
            Listener.Singleton.Library.NetworkChanged();
        }
    }

    class ServiceAppInterop : SCIServiceAppInteropSwigBase
    {
        public override SCServiceAppInstallState getAppInstallState(string sAppUri)
        {
            // SCLib will ignore this anyways.
            return SCServiceAppInstallState.SC_APP_INSTALL_STATE_NOT_INSTALLED;
        }

        public override bool openApp(string sAppUri, SCIPropertyBag pProperties)
        {
            if (sAppUri != null)
            {
                if (sAppUri.ToLower().StartsWith("http://") || sAppUri.ToLower().StartsWith("https://"))
                {
                    // Opening a URL
                    return Utilities.HyperlinkLaunchHelper.OpenURL(sAppUri);
                }
            }
            return false;
        }
    }
}
