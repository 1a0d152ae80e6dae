/*
 * Runs a native action context and raises ActionCompleted once it finishes, whether it finishes at
 * once or later. Perform checks the status returned by perform(). On anything other than complete,
 * it registers the wrapper as the context's delegate, and the asyncActionHasCompleted callback
 * then takes the same completion path.
 */
using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    public class ActionContextWrapper : SCIActionDelegateSwigBase
    {
        public ActionContextWrapper(SCIActionContext actionContext)
        {
            this.actionContext = actionContext;
        }

        public void Perform()
        {
            if (actionContext != null)
            {
                SCActionCompletionStatus rs = actionContext.perform();

                if (rs == SCActionCompletionStatus.kSCActionComplete)
                {
                    OnActionCompleted();
                }
                else
                {
                    actionContext.setDelegate(this);
                }
            }
        }

        public override void asyncActionHasCompleted(SCIAction pAction, SCIActionContext pActionCtxt)
        {
            OnActionCompleted();
        }

        public event EventHandler ActionCompleted;

        protected virtual void OnActionCompleted()
        {
            if (ActionCompleted != null)
                ActionCompleted(this, EventArgs.Empty);

            if (actionContext != null)
            {
                // Detaching the delegate and dropping the context means a later Perform call finds
                // nothing to run and does nothing.
                actionContext.setDelegate(null);
                actionContext = null;
            }
        }

        SCIActionContext actionContext;
    }
}
