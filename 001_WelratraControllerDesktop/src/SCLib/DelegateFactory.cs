using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    public class DelegateFactory : SCLibDelegateFactory
    {
        /// <summary>
        /// The IDs answered true here must be the ones getSCLibDelegate builds; every other ID
        /// returns false.
        /// </summary>
        public override bool hasSCLibDelegate(SCLibDelegateID delegateID)
        {
            bool hasDelegate = false;

            switch (delegateID)
            {
                case SCLibDelegateID.SCLibDelegateID_AbilityDelegate:
                case SCLibDelegateID.SCLibDelegateID_Websocket:
                case SCLibDelegateID.SCLibDelegateID_URLSessionProvider:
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
                case SCLibDelegateID.SCLibDelegateID_Websocket:
                    // Websocket and URL session delegates are created anew on every request, while
                    // the ability delegate is a shared singleton.
                    sciObj = new WebsocketDelegate();
                    break;
                case SCLibDelegateID.SCLibDelegateID_URLSessionProvider:
                    sciObj = new UrlSessionProvider();
                    break;
                case SCLibDelegateID.SCLibDelegateID_AbilityDelegate:
                    sciObj = AbilityDelegate.GetInstance();
                    break;
            }
            
            // Unhandled IDs return null.
            return sciObj;
        }
    }
}
