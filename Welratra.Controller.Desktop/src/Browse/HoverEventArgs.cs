/*
 * Event payload for hover handlers that carries two settable flags, IsTop and IsVisible.
 */
using System;

namespace Welratra.Controller.Desktop.Browse
{
    public class HoverEventArgs : EventArgs
    {
        public bool IsTop { get; set; }
        public bool IsVisible { get; set; }
    }
}
