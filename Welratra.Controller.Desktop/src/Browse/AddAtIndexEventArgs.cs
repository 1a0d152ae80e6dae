using System;

namespace Welratra.Controller.Desktop.Browse
{
    /// <summary>
    /// Class to hold information about Add at index events
    /// </summary>
    public class AddAtIndexEventArgs : EventArgs
    {
        public Welratra.SCLib.Interop.SCIAddToQueueAtNumberDescriptor Descriptor { get; set; }
        /// <summary>
        /// Index is unsigned, so a negative position cannot be passed.
        /// </summary>
        public UInt32 Index { get; set; }
        public Boolean ShouldSelect { get; set; }
    }
}
