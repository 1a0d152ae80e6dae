/*
 * Computes a margin for a now-playing button from two sizes: only right and bottom are nonzero,
 * right is the first value minus the second minus 220 with a floor of 10.
 */
using System.Windows;
using System;
using Welratra.Controller.Desktop.Utilities;
using Welratra.Controller.Desktop.Main;

namespace Welratra.Controller.Desktop
{
    public class NowPlayingButtonMarginConverter : GenericTwoValueConverter<double, double, Thickness>
    {
        public override Thickness Convert(double value1, double value2, System.Globalization.CultureInfo culture)
        {
            // For example 500, 200 gives 80, while 400, 200 gives minus 20 and is raised to 10.
            double rightMargin = value1 - value2 - 220;
            if (rightMargin < 10)
                rightMargin = 10;

            // The bottom margin is fixed at 42.
            return new Thickness(0, 0, rightMargin, 42);
        }
    }
}
