/*
 * Opens the settings command on the room-settings page, then reports the action as completed.
 */
namespace Welratra.Controller.Desktop.Actions
{
    internal class RoomSettingsAction: AbstractAction
    {
        public void ShowRoomSettings() {
            Welratra.Controller.Desktop.Main.Commands.Settings.Execute("ZonePlayerSettings", null);
            Completed();
        }
    }
}
