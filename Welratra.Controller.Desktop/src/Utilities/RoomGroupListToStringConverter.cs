/*
 * Multi-value converter that builds one spoken accessibility string for a room group. It takes the
 * group's player collection and an element used for resource lookup. It joins a label, each
 * player's name and any visible adornment text, then an appendix chosen by the first player's
 * group state. For example, with label L, players A and B, B's adornment visible with text T, and
 * appendix P, the result is "L A B T P".
 */
namespace Welratra.Controller.Desktop.Utilities
{
    using System;
    using System.Windows.Data;
    using System.Collections.ObjectModel;
    using System.Windows;
    using Welratra.Controller.Desktop.SCLib.ViewModel;

    public class RoomGroupListToStringConverter : IMultiValueConverter
    {
        #region Implementation of IMultiValueConverter

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string accessibilityText = string.Empty;

            // Anything other than exactly two values, or a first value of another type, yields an
            // empty string.
            if (values != null && values.Length == 2)
            {
                if (values[0] is ObservableCollection<ZonePlayerViewModel>)
                {
                    string AccessibilityAppendix = string.Empty;
                    ObservableCollection<ZonePlayerViewModel> zones = (ObservableCollection<ZonePlayerViewModel>)values[0];

                    // If the second value is not a FrameworkElement, the label, its trailing space
                    // and the appendix are all skipped, leaving only the names.
                    if (values[1] is FrameworkElement)
                    {
                        string AccessibilityLabel = ((FrameworkElement)values[1]).TryFindResource("AutomationGroupLabel") as string;

                        if (AccessibilityLabel != null)
                        {
                            accessibilityText += AccessibilityLabel;
                        }

                        accessibilityText += " ";

                        // The Count check keeps an empty group from indexing zones[0]; an empty
                        // group gets the normal appendix.
                        if ((zones.Count > 0) && (zones[0].ZoneGroup.IsNonCompatibleVisible))
                        {
                            AccessibilityAppendix = ((FrameworkElement)values[1]).TryFindResource("AutomationUnusedGroupLabelAppendix") as string;
                        }
                        else
                        {
                            AccessibilityAppendix = ((FrameworkElement)values[1]).TryFindResource("AutomationGroupLabelAppendix") as string;
                        }
                    }

                    foreach (ZonePlayerViewModel player in zones)
                    {
                        if (player != null)
                        {
                            accessibilityText += player.Name + " ";

                            // Adornment text is spoken only when the adornment is on screen.
                            if (player.AdornmentVisibility == System.Windows.Visibility.Visible)
                            {
                                accessibilityText += player.AdornmentAccessibilityText + " ";
                            }
                        }
                    }

                    // TryFindResource with "as string" can give null, and concatenating null adds
                    // nothing.
                    accessibilityText += AccessibilityAppendix;
                }
            }

            return accessibilityText;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only: null means nothing flows back to the sources.
            return null;
        }

        #endregion
    }
}
