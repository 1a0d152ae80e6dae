using System.Windows.Input;

namespace Welratra.Controller.Desktop.Main
{
    /// <summary>
    /// The program's routed commands, named from XAML and code. The window or panel that does a
    /// job binds its command; callers run them as Commands.X.Execute(parameter, target).
    /// </summary>
    public static class Commands
    {
        public static readonly RoutedUICommand About = new RoutedUICommand("About", "About", typeof(Commands));

        /// <summary>
        /// The parameter names the settings page to open, e.g. "ZonePlayerSettings".
        /// </summary>
        public static readonly RoutedUICommand Settings = new RoutedUICommand("Settings", "Settings", typeof(Commands));

        /// <summary>
        /// The parameter is the dialog window to show modally; the target is the window that
        /// launches it.
        /// </summary>
        public static readonly RoutedUICommand ShowDialog = new RoutedUICommand("Show dialog", "ShowDialog", typeof(Commands));

        public static readonly RoutedUICommand ToggleMiniPlayer = new RoutedUICommand("Toggle mini player", "ToggleMiniPlayer", typeof(Commands));

        public static readonly RoutedUICommand ExecuteContextItem = new RoutedUICommand("Execute context item", "ExecuteContextItem", typeof(Commands));

        public static readonly RoutedUICommand NowPlayingButton = new RoutedUICommand("Now playing button", "NowPlayingButton", typeof(Commands));

        public static readonly RoutedUICommand UpdateController = new RoutedUICommand("Update controller", "UpdateController", typeof(Commands));

        public static readonly RoutedUICommand PauseAll = new RoutedUICommand("Pause all", "PauseAll", typeof(Commands));

        public static readonly RoutedUICommand ChangeCurrentZoneGroup = new RoutedUICommand("Change current room group", "ChangeCurrentZoneGroup", typeof(Commands));

        public static readonly RoutedUICommand Group = new RoutedUICommand("Group", "Group", typeof(Commands));
    }
}
