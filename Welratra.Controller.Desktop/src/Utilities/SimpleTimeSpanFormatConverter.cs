/*
 * Converts a TimeSpan to display text and back: a zero span can map to a fixed text, and otherwise
 * hours, minutes and seconds fill a composite format string.
 */
using System;
using System.Globalization;
using Welratra.Controller.Desktop.Logging;

namespace Welratra.Controller.Desktop.Utilities
{
    public class SimpleTimeSpanFormatConverter : GenericValueConverter<TimeSpan, string>
    {
        public string FormatString {get; set;}
        public string ZeroString { get; set; }
        
        public override string Convert(TimeSpan value, CultureInfo culture)
        {
            try
            {
                if (ZeroString != null && value == TimeSpan.Zero)
                {
                    return ZeroString;
                }
                if (FormatString == null)
                {
                    throw new InvalidOperationException("No format string for the SimpleTimeSpanFormatConverter.");
                }

                // Days are not passed, so 1.02:03:04 with "{0}:{1:00}:{2:00}" gives "2:03:04".
                return String.Format(culture, FormatString, value.Hours, value.Minutes, value.Seconds);
            }
            catch (FormatException e)
            {
                LogManager.Logger.LogError(e, "SimpleTimeSpanFormatConverter.Convert failed to format correctly");
            }

            // Reached only after a logged FormatException; a null FormatString throws instead.
            return null;
        }

        public override TimeSpan ConvertBack(string value, CultureInfo culture)
        {
            // Zero text maps back to TimeSpan.Zero; anything else goes to TimeSpan.Parse.
            if (value == ZeroString)
            {
                return TimeSpan.Zero;
            }
           
            return TimeSpan.Parse(value, culture);
        }
    }
}
