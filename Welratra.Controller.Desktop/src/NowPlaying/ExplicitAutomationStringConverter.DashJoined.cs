/*
 * Builds the automation text for a metadata value, appending the badge text after " - " only while
 * the badge is visible.
 */
using System;
using System.Windows;
using Welratra.Controller.Desktop.Utilities;
using System.Globalization;

namespace Welratra.Controller.Desktop.NowPlaying
{
    public class ExplicitAutomationStringConverter : GenericThreeValueConverter<Visibility, string, string, string>
    {
        public override string Convert(Visibility badgeVisibility, string metadataValue, string explicitBadgeString, CultureInfo culture)
        {
            if (badgeVisibility == Visibility.Visible)
            {
                // String concatenation treats a null part as empty, so a null metadata value
                // yields " - " followed by the badge text.
                return metadataValue + " - " + explicitBadgeString;
            }
            else
            {
                return metadataValue;
            }
        }
    }
}
