/*
 * Event data holding one settable flag, HasNetworkChanged.
 */
using System;

namespace Welratra.Controller.Desktop.Utilities
{
    class NetworkChangedEventArgs : EventArgs
    {
        public bool HasNetworkChanged { get; set; }
    }
}
