/*
 * Opens the about screen through the shared command, then reports the action as completed.
 */
using JetBrains.Annotations;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    [UsedImplicitly]
    public class AboutWelratraAction: AbstractAction
    {
        public void ShowAbout()
        {
            Main.Commands.About.Execute(null, null);
            Completed();
        }
    }
}
