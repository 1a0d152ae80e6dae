namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;
    using Welratra.SCLib.Interop;

    /// <summary>
    /// Represents a set of "current track metadata" values from a SCINowPlaying object.
    /// </summary>
    public class NowPlayingEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the source package holding the current track's metadata.
        /// </summary>
        public SCINowPlayingSource NowPlayingSource { get; set; }

        /// <summary>
        /// Gets or sets the current track's transport package.
        /// </summary>
        public SCINowPlayingTransport NowPlayingTransport { get; set; }

        /// <summary>
        /// Gets or sets the current track's ratings package.
        /// </summary>
        public SCINowPlayingRatings NowPlayingRatings { get; set; }

        /// <summary>
        /// Gets or sets the current track's behaviors package.
        /// </summary>
        public SCINowPlayingBehaviors NowPlayingBehaviors { get; set; }
    }
}
