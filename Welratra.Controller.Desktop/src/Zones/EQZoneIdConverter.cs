/*
 * Prefixes the given value with "EQ~", formatted with the invariant culture so the result is the
 * same in every locale; only the forward direction works, and ConvertBack throws.
 */
using System;
using System.Globalization;

namespace Welratra.Controller.Desktop.Zones
{
    public class EQZoneIdConverter : Utilities.GenericValueConverter<string, string>
    {
        public override string Convert(string value, CultureInfo culture)
        {
            return string.Format(CultureInfo.InvariantCulture, "EQ~{0}", value);
        }

        public override string ConvertBack(string value, CultureInfo culture)
        {
            throw new InvalidOperationException("This is for one-way converting only.");
        }
    }
}
