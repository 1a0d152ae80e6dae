/*
 * Maps a string to the same string prefixed with "EQ~" for one-way bindings; ConvertBack always
 * throws.
 */
using System;
using System.Globalization;

using Welratra.Controller.Desktop.Utilities;

#pragma warning disable 1591
namespace Welratra.Controller.Desktop.Zones
{
    // Converts a udn to an eqzoneid.
    public class EQZoneIdConverter : GenericValueConverter<string, string>
    {
        public override string Convert(string value, CultureInfo culture)
        {
            // With the invariant culture the result does not depend on the culture the caller
            // passes in.
            return string.Format(CultureInfo.InvariantCulture, "EQ~{0}", value);
        }

        public override string ConvertBack(string value, CultureInfo culture)
        {
            throw new InvalidOperationException("This is for one-way converting only.");
        }
    }
}
