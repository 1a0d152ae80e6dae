/*
 * Event arguments holding an SCIAddToQueueAtNumberDescriptor, an unsigned Index and a ShouldSelect
 * flag, each set by whoever raises the event.
 */
using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Browse
{
    public class AddAtIndexEventArgs : EventArgs
    {
        public SCIAddToQueueAtNumberDescriptor Descriptor
        {
            get; set;
        }

        public uint Index
        {
            get; set;
        }

        public bool ShouldSelect
        {
            get; set;
        }
    }
}
