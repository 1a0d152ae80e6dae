/*
 * Runs an operation supplied through the Operation property as an asynchronous action and reports
 * completion back to the action context when the operation ends.
 */
using Welratra.Controller.Desktop.SCLib;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    public class RunAsyncIOOperationAction : SCIActionSwigBase
    {
        public SCIOp Operation { get; set; }

        /// <summary>
        /// The main body of any subclass of SCIAction
        /// </summary>
        public override SCActionCompletionStatus perform(SCIActionContext pActionCtxt)
        {
            OperationWrapper<SCIOp> op;
            op = new BlockingOperationWrapper<SCIOp>()
            {
                BusyLevel = OperationBusyLevel.ApplicationBlocking
            };

            // The first delegate hands the wrapper the stored operation; the second signals
            // completion for any end state or result, so failures and successes finish alike.
            op.Start(() =>
            {
                return Operation;
            },
            (endState, serialNumber, sclibResult) =>
            {
                if (pActionCtxt != null)
                {
                    pActionCtxt.actionHasCompleted(this);
                }
            });
            // Pending means the action ends later, through actionHasCompleted, not when perform
            // returns.
            return SCActionCompletionStatus.kActionCompletionStatus_Pending;
        }
    }
}
