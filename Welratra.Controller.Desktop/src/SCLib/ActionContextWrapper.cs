/*
 * Runs an action context and raises ActionCompleted once the action finishes, whether it completes
 * inside perform or later through the asynchronous delegate callback. After completion the wrapper
 * detaches from the context and drops it.
 */
using System;

using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    #region Event Args

    public class ActionCompleteEventArgs : EventArgs
    {
        public SCIAction Action { get; set; }
        public SCIActionContext ActionContext { get; set; }
    }

    #endregion

    public class ActionContextWrapper : SCIActionDelegateSwigBase
    {
        private SCIActionContext actionContext;

        public event EventHandler ActionCompleted;

        public ActionContextWrapper(SCIActionContext actionContext)
        {
            this.actionContext = actionContext;
        }

        public void Perform()
        {
            if (actionContext != null)
            {
                // Any status other than DONE_WITH_ACTION means the action is still running, so the
                // wrapper registers itself to receive asyncActionHasCompleted.
                if (actionContext.perform() == SCActionCompletionStatus.DONE_WITH_ACTION)
                    OnActionCompleted();
                else
                    actionContext.setDelegate(this);
            }
        }

        public override void asyncActionHasCompleted(SCIAction pAction, SCIActionContext pActionCtxt)
        {
            OnActionCompleted();
        }

        protected virtual void OnActionCompleted()
        {
            if (ActionCompleted != null)
                ActionCompleted(this, EventArgs.Empty);

            // Clearing the delegate and the field means later Perform calls do nothing, and the
            // context no longer calls back into this object.
            if (actionContext != null)
            {
                actionContext.setDelegate(null);
                actionContext = null;
            }
        }
    }
}
