namespace Welratra.Controller.Desktop.Browse
{
    using System;

    /// <summary>
    /// Event arguments used to tell a list where to scroll.
    /// Most important for us is the Index, which will save where to scroll.
    /// </summary>
    public class ScrollToCurrentTrackEventArgs : EventArgs
    {
        /// <summary>
        /// Gets and sets the index
        /// </summary>
        public int CurrentTrackIndex { get; set; }

        /// <summary>
        /// Standard constructor
        /// </summary>
        public ScrollToCurrentTrackEventArgs()
            : this(0)
        {
        }

        /// <summary>
        /// Another constructor for specifying the index at creation
        /// </summary>
        /// <param name="index">The new value for the index</param>
        public ScrollToCurrentTrackEventArgs(int index)
        {
            // The index is stored as given with no range check; the parameterless constructor
            // passes 0.
            CurrentTrackIndex = index;
        }
    }
}
