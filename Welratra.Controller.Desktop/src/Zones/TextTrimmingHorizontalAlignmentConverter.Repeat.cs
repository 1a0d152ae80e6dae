using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Welratra.Controller.Desktop.Zones
{
    /// <summary>
    ///   Determines the horizontal alignment to use with a <see cref = "TextBlock" /> based on whether or not the <see cref = "TextBlock" />
    ///   will render all of its text within its available bounds. Meant for use with a <see cref = "TextBlock" /> inside of an <see cref = "ItemsPanelTemplate" />
    ///   that is generating a list of <see cref = "TextBlock" />s.
    /// </summary>
    public sealed class TextTrimmingHorizontalAlignmentConverter : Utilities.GenericTwoValueConverter<TextBlock, double, HorizontalAlignment>
    {
        /// <summary>
        /// Right-aligns text that fits and left-aligns text wider than the block, so trimmed text
        /// keeps its start visible. value2 is not used in the result.
        /// </summary>
        public override HorizontalAlignment Convert(TextBlock value1, double value2, System.Globalization.CultureInfo culture)
        {
            if (value1 == null)
            {
                return HorizontalAlignment.Left;
            }

            var typeface = new Typeface(
                value1.FontFamily,
                value1.FontStyle,
                value1.FontWeight,
                value1.FontStretch);

            // Measured with the block's own font, culture and formatting mode so the width matches
            // what is rendered.
            var ft = new FormattedText(
                value1.Text,
                culture,
                value1.FlowDirection,
                typeface,
                value1.FontSize,
                value1.Foreground,
                null,
                TextOptions.GetTextFormattingMode(value1));

            // Equal widths count as fitting and align right. ActualWidth is 0 before layout, so
            // any non-empty text then gives Left.
            return ft.Width > value1.ActualWidth ? HorizontalAlignment.Left : HorizontalAlignment.Right;
        }
    }
}
