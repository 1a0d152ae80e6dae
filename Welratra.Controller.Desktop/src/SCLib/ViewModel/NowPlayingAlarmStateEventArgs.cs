namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;
    using Welratra.SCLib.Interop;

    /// <summary>
    /// Represents a set of "alarm running" or "snooze running" values from a SCINowPlaying object.
    /// </summary>
    public class NowPlayingAlarmStateEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the alarm's state.
        /// </summary>
        public AlarmState AlarmState { get; set; }
    }
}
