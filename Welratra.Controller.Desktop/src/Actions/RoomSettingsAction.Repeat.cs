/*
 * Opens the room player settings by running the shared Settings command with the
 * ZonePlayerSettings parameter, then marks the action complete.
 */
using System.Windows.Threading;
using Welratra.Controller.Desktop.Common;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.UIComponents;
using Welratra.Controller.Desktop.UIComponents.Messaging;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    class RoomSettingsAction : AbstractAction
    {
        public void ShowRoomSettings()
        {
            Welratra.Controller.Desktop.Main.Commands.Settings.Execute("ZonePlayerSettings", null);
            Completed();
        }
    }
}
