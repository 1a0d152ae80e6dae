/*
 * Turns a true binding value into the shield icon from UACShieldIcon and false into no image. If
 * the icon could not be loaded, true also gives null. Converting back throws
 * NotSupportedException.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using Welratra.Controller.Desktop.Utilities;
using System.Globalization;

namespace Welratra.Controller.Desktop.Utilities
{
    public sealed class BooleanToUACImageConverter : GenericValueConverter<bool, BitmapSource>
    {
        public override BitmapSource Convert(bool value, CultureInfo culture)
        {
            if (value)
            {
                return UACShieldIcon.Image;
            }

            return null;
        }

        public override bool ConvertBack(BitmapSource value, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
