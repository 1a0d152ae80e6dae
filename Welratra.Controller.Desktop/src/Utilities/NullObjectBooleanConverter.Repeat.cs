/*
 * Binding converter that yields true for a non-null value, inverted when the parameter is true: a
 * null value with "True" gives true, and an object with "True" gives false. The parameter string
 * goes through bool.TryParse, so null or unparsable text means no inversion. ConvertBack throws,
 * which limits the converter to one-way bindings.
 */
namespace Welratra.Controller.Desktop.Utilities
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Converts an object value to a Boolean value based upon whether the object is null or not.
    /// </summary>
    public sealed class NullObjectBooleanConverter : GenericValueConverter<object, bool, bool>
    {
        public override bool Convert(object value, bool parameter, CultureInfo culture)
        {
            var isMatch = value != null;

            if (parameter)
            {
                isMatch = !isMatch;
            }

            return isMatch;
        }

        public override object ConvertBack(bool value, bool parameter, CultureInfo culture)
        {
            throw new InvalidOperationException("This converter is only for one-way bindings.");
        }

        public override bool ParseParameterFromString(string parameter)
        {
            var isMatch = false;

            if ((parameter != null) && !bool.TryParse(parameter, out isMatch))
            {
                isMatch = false;
            }

            return isMatch;
        }
    }
}
