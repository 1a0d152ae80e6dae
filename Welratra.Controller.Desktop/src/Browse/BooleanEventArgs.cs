/*
 * Event arguments that pass one settable boolean Value to their handlers.
 */
using System;

namespace Welratra.Controller.Desktop.Browse
{
    public class BooleanEventArgs : EventArgs
    {
        public bool Value
        {
            get;
            set;
        }
    }
}
