/*
 * Event data pairing an action with the Flutter view model it concerns.
 */
using System;
using Welratra.Controller.Desktop.Actions;

namespace Welratra.Controller.Desktop.Flutter
{
    public class FlutterEventArgs : EventArgs
    {
        public AbstractAction Action { get; set; }

        public FlutterViewModel ViewModel { get; set; }
    }
}
