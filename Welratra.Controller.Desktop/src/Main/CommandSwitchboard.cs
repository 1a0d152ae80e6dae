/*
 * Holds the routed commands the controller's windows share, plus static can-execute and execute
 * methods for playback, mute, browsing, room selection and links. Each execute method re-runs its
 * can-execute check before acting, so callers may skip it. Room group commands find their target
 * through ZoneGroupFor, which prefers a ZoneGroupViewModel parameter and falls back to the
 * household's current group. The household comes from Listener.Singleton.Root and may be null; the
 * checks that need it then return false.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Main
{
    /// <summary>
    /// The commands the windows and panels share, and the code behind those that act on the
    /// current room group through the view models (Listener.Singleton.Root). A command parameter
    /// that is a ZoneGroupViewModel names the room group; otherwise the current one is meant.
    /// </summary>
    public static class CommandSwitchboard
    {
        /// <summary>
        /// Each command has a display text, a name and this class as owner type; the text is what a
        /// menu item or button bound to the command shows.
        /// </summary>
        public static readonly RoutedUICommand TogglePlayCommand = new RoutedUICommand("Play/Pause", "TogglePlayCommand", typeof(CommandSwitchboard));
        public static readonly RoutedUICommand SkipForwardCommand = new RoutedUICommand("Next", "SkipForwardCommand", typeof(CommandSwitchboard));
        public static readonly RoutedUICommand SkipBackwardCommand = new RoutedUICommand("Previous", "SkipBackwardCommand", typeof(CommandSwitchboard));
        public static readonly RoutedUICommand InfoCommand = new RoutedUICommand("Info", "InfoCommand", typeof(CommandSwitchboard));
        public static readonly RoutedUICommand ToggleMuteCommand = new RoutedUICommand("Mute", "ToggleMuteCommand", typeof(CommandSwitchboard));

        public static readonly RoutedUICommand PauseAll = new RoutedUICommand("Pause all", "PauseAll", typeof(CommandSwitchboard));
        public static readonly RoutedUICommand ChangeCurrentZoneGroup = new RoutedUICommand("Change current room group", "ChangeCurrentZoneGroup", typeof(CommandSwitchboard));
        public static readonly RoutedUICommand Group = new RoutedUICommand("Group", "Group", typeof(CommandSwitchboard));

        public static readonly RoutedUICommand BrowseForShare = new RoutedUICommand("Browse for share", "BrowseForShare", typeof(CommandSwitchboard));
        public static readonly RoutedUICommand AddMusicFolder = new RoutedUICommand("Add music folder", "AddMusicFolder", typeof(CommandSwitchboard));
        public static readonly RoutedUICommand RemoveMusicFolder = new RoutedUICommand("Remove music folder", "RemoveMusicFolder", typeof(CommandSwitchboard));
        public static readonly RoutedUICommand AskToConfigureFirewall = new RoutedUICommand("Configure firewall", "AskToConfigureFirewall", typeof(CommandSwitchboard));
        public static readonly RoutedUICommand OpenHyperlink = new RoutedUICommand("Open link", "OpenHyperlink", typeof(CommandSwitchboard));

        public static readonly RoutedUICommand BrowseBack = new RoutedUICommand("Back", "BrowseBack", typeof(CommandSwitchboard));
        public static readonly RoutedUICommand BrowseRoot = new RoutedUICommand("Browse root", "BrowseRoot", typeof(CommandSwitchboard));

        /// <summary>
        /// The window that owns what a library action shows when the action asks for a custom
        /// owner: the window the main window owns at the moment (e.g. the mini window), otherwise
        /// the main window.
        /// </summary>
        public static Window CustomOwner
        {
            get
            {
                // A visible window owned by the main window wins; a hidden one is passed over for
                // the main window, and with no Application the result is null.
                MainWindow mainWindow = Application.Current != null ? Application.Current.MainWindow as MainWindow : null;
                if (mainWindow != null && mainWindow.CurrentOwnedWindow != null && mainWindow.CurrentOwnedWindow.IsVisible)
                {
                    return mainWindow.CurrentOwnedWindow;
                }
                return Application.Current != null ? Application.Current.MainWindow : null;
            }
        }

        private static HouseholdViewModel Household
        {
            // Read on every call, so commands use whatever Root is current at that moment.
            get { return Listener.Singleton.Root != null ? Listener.Singleton.Root.Household : null; }
        }

        private static ZoneGroupViewModel ZoneGroupFor(object parameter)
        {
            // Any parameter that is not a ZoneGroupViewModel, null included, means the household's
            // current group; the result is null when neither exists.
            ZoneGroupViewModel zoneGroup = parameter as ZoneGroupViewModel;
            if (zoneGroup == null && Household != null)
            {
                zoneGroup = Household.CurrentZoneGroupViewModel;
            }
            return zoneGroup;
        }

        public static bool TogglePlayCanExecute(object parameter)
        {
            ZoneGroupViewModel zoneGroup = ZoneGroupFor(parameter);
            // IsModelValid is checked before asking the view model, so a group whose model is not
            // valid is never asked.
            return zoneGroup != null && zoneGroup.IsModelValid && zoneGroup.TogglePlayCanExecute();
        }

        public static void TogglePlayExecuted(object parameter)
        {
            if (TogglePlayCanExecute(parameter))
            {
                // ZoneGroupFor is called again rather than reused; it gives the same group unless
                // the current group changed in between.
                ZoneGroupFor(parameter).TogglePlayExecuted();
            }
        }

        /// <summary>
        /// Skips to the next (forward) or previous track of the current room group.
        /// </summary>
        public static bool SkipCanExecute(object parameter, bool forward)
        {
            TransportViewModel transport = Household != null ? Household.CurrentZoneGroupTransportViewModel : null;
            return transport != null && transport.IsModelValid && transport.SkipCanExecute(forward);
        }

        public static void SkipExecuted(object parameter, bool forward)
        {
            if (SkipCanExecute(parameter, forward))
            {
                Household.CurrentZoneGroupTransportViewModel.SkipExecuted(forward);
            }
        }

        /// <summary>
        /// Mutes or unmutes the room group as a whole (its group volume).
        /// </summary>
        public static bool ToggleMuteCanExecute(object parameter)
        {
            GroupVolumeItem groupVolume = GroupVolumeFor(parameter);
            // Mute is offered only when the group has a valid model, a Volume and a GroupVolume,
            // and that item allows flipping its mute state.
            return groupVolume != null && groupVolume.SetOppositeMuteCanExecute();
        }

        public static void ToggleMuteExecuted(object parameter)
        {
            if (ToggleMuteCanExecute(parameter))
            {
                GroupVolumeFor(parameter).SetOppositeMuteExecuted();
            }
        }

        private static GroupVolumeItem GroupVolumeFor(object parameter)
        {
            ZoneGroupViewModel zoneGroup = ZoneGroupFor(parameter);
            // Any missing link in the chain, from group to Volume to GroupVolume, gives null.
            return zoneGroup != null && zoneGroup.IsModelValid && zoneGroup.Volume != null ? zoneGroup.Volume.GroupVolume : null;
        }

        /// <summary>
        /// Back one level, or to the top, in the browse the parameter (a BrowseViewModel) shows.
        /// </summary>
        public static bool BrowseBackCanExecute(object parameter)
        {
            BrowseViewModel browse = parameter as BrowseViewModel;
            // The parameter must be a BrowseViewModel; anything else, null included, disables
            // back.
            return browse != null && browse.CanBrowseBack;
        }

        public static void BrowseBackExecuted(object parameter)
        {
            if (BrowseBackCanExecute(parameter))
            {
                ((BrowseViewModel)parameter).BrowseBack();
            }
        }

        public static bool BrowseRootCanExecute(object parameter)
        {
            // Going to the root is allowed exactly when going back is; the same CanBrowseBack test
            // decides both.
            return BrowseBackCanExecute(parameter);
        }

        public static void BrowseRootExecuted(object parameter)
        {
            if (BrowseRootCanExecute(parameter))
            {
                ((BrowseViewModel)parameter).BrowseRoot();
            }
        }

        public static bool SelectPreviousRoomGroupCanExecute(object parameter)
        {
            return NeighbourRoomGroup(-1) != null;
        }

        public static void SelectPreviousRoomGroupExecuted(object parameter)
        {
            SelectRoomGroup(NeighbourRoomGroup(-1));
        }

        public static bool SelectNextRoomGroupCanExecute(object parameter)
        {
            return NeighbourRoomGroup(1) != null;
        }

        public static void SelectNextRoomGroupExecuted(object parameter)
        {
            SelectRoomGroup(NeighbourRoomGroup(1));
        }

        /// <summary>
        /// The selectable room group before (-1) or after (+1) the current one in the list of
        /// rooms; null at either end.
        /// </summary>
        private static ZoneGroupViewModel NeighbourRoomGroup(int step)
        {
            HouseholdViewModel household = Household;
            if (household == null || !household.IsModelValid || household.ZoneGroupViewModels == null)
            {
                return null;
            }
            // Copied into a List so FindIndex can locate the group marked IsCurrentZoneGroup;
            // without one there is no neighbour.
            List<ZoneGroupViewModel> groups = new List<ZoneGroupViewModel>(household.ZoneGroupViewModels);
            int current = groups.FindIndex(group => group.IsCurrentZoneGroup);
            if (current < 0)
            {
                return null;
            }
            // Walks away from the current group in the step's direction, skipping groups that are
            // not IsCompatibleVisible or are IsUnregistered. With A, B (current), C hidden and D,
            // step +1 tries C, skips it and returns D; step -1 returns A.
            for (int i = current + step; i >= 0 && i < groups.Count; i += step)
            {
                if (groups[i].IsCompatibleVisible && !groups[i].IsUnregistered)
                {
                    return groups[i];
                }
            }
            return null;
        }

        private static void SelectRoomGroup(ZoneGroupViewModel zoneGroup)
        {
            // A null group, as at either end of the list, leaves the selection unchanged.
            if (zoneGroup != null)
            {
                // Selects by the group's Id with the user-selected change reason.
                Household.SetCurrentZoneGroup(zoneGroup.Id, sclib.ZONEGORUP_CHANGE_REASON_USER_SELECTED);
            }
        }

        public static bool OpenHyperlinkCanExecute(string url)
        {
            // Null or empty links are never opened.
            return !string.IsNullOrEmpty(url);
        }

        /// <summary>
        /// Opens the link in the browser; source is the element that asked.
        /// </summary>
        public static void OpenHyperlinkExecuted(string url, object source)
        {
            if (OpenHyperlinkCanExecute(url))
            {
                HyperlinkLaunchHelper.OpenURL(url);
            }
        }
    }
}
