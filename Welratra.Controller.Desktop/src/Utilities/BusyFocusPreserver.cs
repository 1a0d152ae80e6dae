using System;
using System.Windows;

namespace Welratra.Controller.Desktop.Utilities
{
    public class BusyFocusPreserver
    {
        /// <summary>
        /// This the a event which is triggered when the library view
        /// should respond to a focus switch to the queue. Specifically, load up the selected
        /// container within the library, so the container contents become the focus. This
        /// allows the container user control to control the focus state.
        /// </summary>
        public event EventHandler BrowseQueueFocusSwitched;

        /// <summary>
        /// Raises the event to notify subscribers of the switch. It does nothing when no handler is
        /// attached.
        /// </summary>
        public void OnBrowseQueueFocusSwitched()
        {
            // The null check avoids invoking a delegate with no handlers.
            if (BrowseQueueFocusSwitched != null)
            {
                BrowseQueueFocusSwitched(this, new EventArgs());
            }
        }

        /// <summary>
        /// The element that requested the busy alert.
        /// </summary>
        public FrameworkElement RequestingElement { get; set; }
    }
}
