using System;

namespace Welratra.Controller.Desktop.Utilities
{
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// Rounds the <c>TimeSpan</c> to the nearest second - half seconds become the next second
        /// </summary>
        public static TimeSpan RoundToNearestSecond(this TimeSpan self)
        {
            // Ticks are signed, so for negative spans the remainder is negative and the rounding
            // is never up. The seconds are rebuilt by the constructor, so 59.5 seconds carries to
            // the next minute.
            return (self.Ticks % TimeSpan.TicksPerSecond) >= (TimeSpan.TicksPerSecond / 2)
                ? new TimeSpan(self.Days, self.Hours, self.Minutes, self.Seconds + 1, 0)
                : new TimeSpan(self.Days, self.Hours, self.Minutes, self.Seconds, 0);
        }
    }
}
