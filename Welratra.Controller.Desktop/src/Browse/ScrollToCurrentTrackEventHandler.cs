/*
 * Declares the handler signature for events that carry ScrollToCurrentTrackEventArgs.
 */
using System.Windows;  

namespace Welratra.Controller.Desktop.Browse
{
    public delegate void ScrollToCurrentTrackEventHandler(object sender, ScrollToCurrentTrackEventArgs e);
}
