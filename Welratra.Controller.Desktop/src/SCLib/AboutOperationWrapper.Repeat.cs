/*
 * Fetches an about text through an interop operation and hands the received string to a
 * caller-supplied action. Setting UpdateAboutString creates the callback object on first use, and
 * Starting attaches that callback to the operation just before the base class starts it.
 */
using System;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.Logging;

namespace Welratra.Controller.Desktop.SCLib
{
    class AboutOperationWrapper : OperationWrapper<SCIOpGetAboutWelratraString>
    {
        GetAboutWelratraStringCallback aboutWelratraStringCallback;
        public Action<string> UpdateAboutString 
        { 
            set {
                if (aboutWelratraStringCallback == null)
                {
                    aboutWelratraStringCallback = new GetAboutWelratraStringCallback();
                }
                aboutWelratraStringCallback.UpdateAboutString = value;
            }
        }

        class GetAboutWelratraStringCallback : SCIGetAboutWelratraStringCBSwigBase
        {
            public Action<string> UpdateAboutString { get; set; }

            /// <summary>
            /// Passes the received string unchanged to the stored action.
            /// </summary>
            public override void updateGetAboutWelratraString(string sAboutWelratra)
            {
                UpdateAboutString(sAboutWelratra);
            }
        }

        protected override void Starting()
        {
            Operation.setCallback(aboutWelratraStringCallback);
        }
    }
}
