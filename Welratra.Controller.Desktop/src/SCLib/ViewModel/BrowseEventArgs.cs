namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    /// <summary>
    /// Sent when browsing moves a level: up (back, root) or down into an item.
    /// </summary>
    public class BrowseEventArgs : EventArgs
    {
        public bool IsUp { get; set; }
    }
}
