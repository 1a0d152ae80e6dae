/*
 * Builds the accessible text for a metadata value. When the explicit badge is Visible, the value
 * fills argument {0} of the explicitBadgeString format; otherwise the value is returned unchanged.
 */
using System.Windows;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.NowPlaying
{
    public class ExplicitAutomationStringConverter : GenericThreeValueConverter<Visibility, string, string, string>
    {
        public override string Convert(Visibility badgeVisibility, string metadataValue, string explicitBadgeString, System.Globalization.CultureInfo culture)
        {
            // Hackery for Accessibility
            if (badgeVisibility == Visibility.Visible)
            {
                return string.Format(explicitBadgeString, metadataValue);
            }
            return metadataValue;
        }
    }
}
