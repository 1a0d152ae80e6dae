/*
 * Tells the library which platform delegates exist and supplies them. Websockets and URL sessions
 * get a new object on each request, while the ability delegate is always the shared singleton.
 */
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    public class DelegateFactory : SCLibDelegateFactory
    {
        public override bool hasSCLibDelegate(SCLibDelegateID delegateID)
        {
            bool hasDelegate = false;

            // Must list the same three IDs that getSCLibDelegate builds; every other ID reports no
            // delegate.
            switch (delegateID)
            {
                case SCLibDelegateID.SCLIB_DELEGATE_ABILITY:
                case SCLibDelegateID.SCLIB_DELEGATE_WEBSOCKETS:
                case SCLibDelegateID.SCLIB_URL_SESSION_PROVIDER:
                    hasDelegate = true;
                    break;
            }

            return hasDelegate;
        }

        public override SCIObj getSCLibDelegate(SCLibDelegateFactory.SCLibDelegateID delegateID)
        {
            SCIObj sciObj = null;
            switch (delegateID)
            {
                case SCLibDelegateID.SCLIB_DELEGATE_WEBSOCKETS:
                    sciObj = new WebsocketDelegate();
                    break;
                case SCLibDelegateID.SCLIB_URL_SESSION_PROVIDER:
                    sciObj = new UrlSessionProvider();
                    break;
                case SCLibDelegateID.SCLIB_DELEGATE_ABILITY:
                    // Returns the same instance on every call, so its stored listener is shared.
                    sciObj = AbilityDelegate.GetInstance();
                    break;
            }
            
            // Null for any ID not handled above.
            return sciObj;
        }
    }
}
