/*
 * Returns the width left for content beside a badge: while the badge is visible, the badge width
 * and its margins are subtracted from the available width, and the result is clamped at zero.
 */
using System;
using System.Windows;
using System.Globalization;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.NowPlaying
{
    public class BadgeContainerWidthConverter : GenericTwoValueConverter<double, Visibility, double>
    {
        private const int badgeWidth = 11;
        private const int badgeMargins = 10;

        public override double Convert(double value1, Visibility value2, CultureInfo culture)
        {
            if (value2 == Visibility.Visible)
            {
                // Example: 100 available gives 100 - 11 - 10 = 79, while 15 available gives -6,
                // which is returned as 0.
                double result = (value1 - badgeWidth - badgeMargins);
                return (result < 0) ? 0 : result;
            }
            
            double rawResult = value1;
            return (rawResult < 0) ? 0 : rawResult;
        }
    }
}
