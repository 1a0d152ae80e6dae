/*
 * Inverts the dealer lock when the action runs: it gets the library through the listener
 * singleton, asks it for the dealer-mode interface, and sets the lock to the opposite of its
 * current state.
 */
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.SCLib;

namespace Welratra.Controller.Desktop.Actions
{
    public class ToggleDealerLockAction : SCIActionSwigBase
    {
        public override SCActionCompletionStatus perform(SCIActionContext pActionCtxt)
        {
            SCILibrary lib = Listener.Singleton.Library.Library;
            SCIDealerMode dealerMode = lib.QueryInterface<SCIDealerMode>();
            // If the library lacks that interface, nothing changes, yet the action still reports
            // done.
            if ( dealerMode != null )
            {
                dealerMode.setDealerLock(!dealerMode.isDealerLock());
            }
            return SCActionCompletionStatus.DONE_WITH_ACTION;
        }
    }
}
