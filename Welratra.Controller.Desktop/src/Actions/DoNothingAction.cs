/*
 * An action that does nothing and finishes at once.
 */
using JetBrains.Annotations;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    public class DoNothingAction: SCIActionSwigBase
    {
        [PublicAPI]
        public override SCActionCompletionStatus perform(SCIActionContext pActionCtxt)
        {
            return SCActionCompletionStatus.DONE_WITH_ACTION;
        }
    }
}
