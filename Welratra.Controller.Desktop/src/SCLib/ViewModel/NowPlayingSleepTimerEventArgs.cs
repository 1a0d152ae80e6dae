namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    /// <summary>
    /// Represents a set of "sleep timer" values from a SCINowPlaying object.
    /// </summary>
    public class NowPlayingSleepTimerEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the sleep timer's generation.
        /// </summary>
        public int Generation { get; set; }
    }
}
