/*
 * Aligns a TextBlock by measuring its text: text wider than the block's rendered width aligns
 * left, otherwise right; a null block also gives left.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Welratra.Controller.Desktop.Zones
{
    public sealed class TextTrimmingHorizontalAlignmentConverter : Utilities.GenericTwoValueConverter<TextBlock, double, HorizontalAlignment>
    {
        public override HorizontalAlignment Convert(TextBlock value1, double value2, System.Globalization.CultureInfo culture)
        {
            if (value1 == null)
            {
                return HorizontalAlignment.Left;
            }

            // The text is measured with the block's own font, flow direction and formatting mode
            // so the width matches what is drawn.
            var typeface = new Typeface(value1.FontFamily, value1.FontStyle, value1.FontWeight, value1.FontStretch);

            var formattedText = new FormattedText(value1.Text, culture, value1.FlowDirection, typeface, value1.FontSize, value1.Foreground, null, TextOptions.GetTextFormattingMode(value1));
            // Example: text measuring 180 in a block 150 wide gives Left; text measuring 120 gives
            // Right.
            return formattedText.Width > value1.ActualWidth ? HorizontalAlignment.Left : HorizontalAlignment.Right;
        }
    }
}
