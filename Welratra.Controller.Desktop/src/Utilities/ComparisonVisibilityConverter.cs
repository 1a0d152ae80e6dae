/*
 * Turns the same two-integer comparison into visibility: Visible when ComparisonConverter.Compare
 * is true, otherwise Collapsed, so the element also gives up its layout space. An unrecognised
 * operator throws from Compare.
 */
using System.Windows;
using System.Globalization;

namespace Welratra.Controller.Desktop.Utilities
{
    public class ComparisonVisibilityConverter : GenericTwoValueConverter<int, int, Visibility, string>
    {
        public override Visibility Convert(int value1, int value2, string parameter, CultureInfo culture)
        {
            if (ComparisonConverter.Compare(value1, value2, parameter))
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        public override string ParseParameterFromString(string parameter)
        {
            return parameter;
        }
    }
}
