using System.Windows;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    /// <summary>
    /// The library tab's row that asks for the permissions of the local music shares to be fixed
    /// when the controller closes (ShareTracker.ShouldFixSharePermissions). It has no browse item.
    /// </summary>
    internal class FixSharePermissionsSettingsItem : SettingsItem<bool>
    {
        public FixSharePermissionsSettingsItem()
        {
            FrameworkElement resourceFinder = null;
            if (Listener.Singleton.Root != null
                    && Listener.Singleton.Root.Household != null
                    && Listener.Singleton.Root.Household.SettingsViewModel != null)
            {
                resourceFinder = Listener.Singleton.Root.Household.SettingsViewModel.ResourceFinder;
            }
            if (resourceFinder != null)
            {
                Title = resourceFinder.TryFindResource("FixSharePermissionsLabel") as string;
            }
        }

        /// <summary>
        /// Reads the flag from the share tracker.
        /// </summary>
        public void UpdateValue()
        {
            UpdateValue(ShareTracker.Singleton.ShouldFixSharePermissions);
        }

        protected override bool ExtractValueFromBrowse(SCISettingsProperty sp)
        {
            return ShareTracker.Singleton.ShouldFixSharePermissions;
        }

        protected override void StoreValueFromUI(bool value)
        {
            ShareTracker.Singleton.ShouldFixSharePermissions = value;
        }
    }
}
