/*
 * Gives the about-string operation a callback that forwards the string it reports to an action
 * supplied by the caller.
 */
using Welratra.SCLib.Interop;
using System;

namespace Welratra.Controller.Desktop.SCLib
{
    class AboutOperationWrapper:OperationWrapper<SCIOpGetAboutWelratraString>
    {
        private GetAboutWelratraStringCallback aboutWelratraStringCallback;

        /// <summary>
        /// Creates the callback on the first assignment and reuses it afterwards. This must be set
        /// before the operation starts; otherwise Starting passes a null callback.
        /// </summary>
        public Action<string> UpdateAboutString
        {
            set
            {
                if (aboutWelratraStringCallback == null)
                    aboutWelratraStringCallback = new GetAboutWelratraStringCallback();
                aboutWelratraStringCallback.UpdateAboutString = value;
            }
        }

        protected override void Starting()
        {
            Operation.setCallback(aboutWelratraStringCallback);
        }

        private class GetAboutWelratraStringCallback
            : SCIGetAboutWelratraStringCBSwigBase
        {
            public Action<string> UpdateAboutString { get; set; }

            public override void updateGetAboutWelratraString(string sAboutWelratra)
            {
                // Invokes the most recently assigned action with the text exactly as received.
                UpdateAboutString(sAboutWelratra);
            }
        }
    }
}
