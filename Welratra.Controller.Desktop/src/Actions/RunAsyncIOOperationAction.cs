using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.Logging;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    ///  A simple wrapper around ISCIOp to call goAsync and run an IO operation
    /// 
    ///  Sets the result Blocking Operation's result code on the completed action
    /// </summary>
    public class RunAsyncIOOperationAction : SCIActionSwigBase
    {
        /// <summary>
        /// IO Operation created by sclib2003
        /// </summary>
        public SCIOp Operation { get; set; }

        /// <summary>
        /// Call goAsync performing the SCIOp
        /// </summary>
        /// <param name="pActionCtxt"></param>
        /// <returns></returns>
        public override SCActionCompletionStatus perform(SCIActionContext pActionCtxt)
        {
            // ApplicationBlocking is the widest level in OperationBusyLevel, so the whole
            // application, not only the main window, is held busy until the IO operation ends.
            var blockingIOOperationWrapper = new BlockingOperationWrapper<SCIOp>(){BusyLevel = OperationBusyLevel.ApplicationBlocking};
            blockingIOOperationWrapper.Start(
                () => Operation,
                (endState, serialNumber, sclibResult) =>
                {
                    // With no action context the outcome is dropped: no result code is stored and
                    // no completion is signaled. The end state itself is never forwarded, only the
                    // result code.
                    if (pActionCtxt != null)
                    {
                        // return the SC operation result code if done async
                        pActionCtxt.getPropertyBag().setIntProp(sclib.SCACTN_INTPROP_OP_RESULT_CODE, sclibResult);
                        // The result code must be in the property bag before this call, so whoever
                        // handles the completion can already read it.
                        pActionCtxt.actionHasCompleted(this);
                    }
                }
            );

            // WAIT_FOR_CALLBACK means the action is not done on return; it finishes later through
            // actionHasCompleted in the operation callback.
            return SCActionCompletionStatus.WAIT_FOR_CALLBACK;
        }
    }
}
