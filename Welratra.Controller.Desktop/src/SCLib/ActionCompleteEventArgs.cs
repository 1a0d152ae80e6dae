/*
 * Carries an action and its context as the data for an action-completion event.
 */
using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    public class ActionCompleteEventArgs : EventArgs
    {
        public SCIAction Action { get; set; }
        
        public SCIActionContext ActionContext { get; set; }
    }
}
