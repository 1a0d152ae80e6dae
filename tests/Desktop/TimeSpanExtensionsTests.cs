/*
 * Checks that RoundToNearestSecond rounds a TimeSpan to whole seconds, rounding exactly half a
 * second up.
 */
namespace Welratra.Tests.Desktop
{
    using System;

    using Welratra.Controller.Desktop.Utilities;

    using Xunit;

    public class TimeSpanExtensionsTests
    {
        [Fact]
        public void RoundToNearestSecondRoundsHalfUpAndCarriesIntoTheMinute()
        {
            Assert.Equal(TimeSpan.FromSeconds(3), TimeSpan.FromMilliseconds(2500).RoundToNearestSecond());
            // One millisecond under the half rounds down: 2.499 s becomes 2 s.
            Assert.Equal(TimeSpan.FromSeconds(2), TimeSpan.FromMilliseconds(2499).RoundToNearestSecond());
            // 59.5 s rounds up to 60 s, which equals one minute.
            Assert.Equal(TimeSpan.FromMinutes(1), TimeSpan.FromMilliseconds(59500).RoundToNearestSecond());
        }
    }
}
