using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// An Action that will do nothing, used as a simple example.
    /// </summary>
    public class DoNothingAction : SCIActionSwigBase
    {
        /// <summary>
        /// Reports synchronous completion, so no Completed or CouldNotBePerformed signal follows.
        /// </summary>
        public override SCActionCompletionStatus perform(SCIActionContext pActionCtxt)
        {
            // No Operation here
            return SCActionCompletionStatus.SCACTN_COMPLETION_COMPLETED_SYNCHRONOUSLY;
        }
    }
}
