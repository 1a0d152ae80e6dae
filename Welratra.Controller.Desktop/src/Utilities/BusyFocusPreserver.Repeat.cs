using System;
using System.Linq;

namespace Welratra.Controller.Desktop.Utilities {
    //BusyFocusPreserver 
    public class BusyFocusPreserver {
        //<summary>
        //  Gets or sets the System.Windows.FrameworkElement that needs to acquire back focus.
        //</summary>
        public System.Windows.FrameworkElement RequestingElement { get; set; }

        //<summary>
        //  Fired when focus from browse or queue is switched away from that zone.
        //</summary>
        public event EventHandler BrowseQueueFocusSwitched;

        /// <summary>
        /// Raises the event with this instance as sender. The null check covers the case where
        /// nothing has subscribed yet.
        /// </summary>
        public void OnBrowseQueueFocusSwitched() 
        {
            if( BrowseQueueFocusSwitched != null ) {
                BrowseQueueFocusSwitched( this, new EventArgs() );
            }
        }
    }
}
