/*
 * Computes the width left for content beside a badge. When the badge is Visible, it subtracts the
 * badge width and margins from the incoming width; otherwise it passes the width through. In both
 * cases a negative result is clamped to zero.
 */
using System;
using System.Windows;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.NowPlaying
{
    public class BadgeContainerWidthConverter : GenericTwoValueConverter<double, Visibility, double>
    {
        #region Badge Sizes
        private const int badgeWidth = 11;
        private const int badgeMargins = 10;
        #endregion

        public override double Convert(double value1, Visibility value2, System.Globalization.CultureInfo culture)
        {
            if (value2 == Visibility.Visible)
            {
                // Example: an input of 100 gives 100 - 11 - 10 = 79. Any input below 21 yields 0.
                double retValue = value1 - badgeWidth - badgeMargins;
                if (retValue < 0)
                {
                    return 0;
                }
                return retValue;
            }
            else
            {
                double retValue = value1;
                if (retValue < 0)
                {
                    return 0;
                }
                return retValue;
            }
        }
    }
}
