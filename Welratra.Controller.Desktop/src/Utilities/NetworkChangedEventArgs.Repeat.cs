namespace Welratra.Controller.Desktop.Utilities
{
    using System;

    /// <summary>
    /// EventArgs class for network related events.
    /// </summary>
    internal class NetworkChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets a value indicating whether the network state has changed.
        /// </summary>
        public bool HasNetworkChanged { get; set; }
    }
}
