using System;

namespace Welratra.Controller.Desktop.Browse
{
    /// <summary>
    /// Event arguments for a boolean variable.
    /// </summary>
    public class BooleanEventArgs : EventArgs
    {
        /// <summary>
        /// BooleanEventArgs constructor.
        /// </summary>
        public BooleanEventArgs()
        {
            // A new instance always carries false until Value is set.
            Value = false;
        }

        /// <summary>
        /// The boolean value.
        /// </summary>
        public Boolean Value { get; set; }
    }
}
