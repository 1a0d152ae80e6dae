using System;
using System.Globalization;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// This class is used to convert from an object to a Boolean.
    /// </summary>
    public sealed class NullObjectBooleanConverter : GenericValueConverter<object, bool, bool>
    {
        /// <summary>
        /// Converts an object to a Boolean.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="parameter">Denotes whether the returned value should be inverted. (True means invert, false means don't)</param>
        /// <param name="culture">Unused.</param>
        /// <returns>Converts a value to true, unless it is null (to false).</returns>
        public override bool Convert(object value, bool parameter, CultureInfo culture)
        {
            // Example: null with inversion gives true, and a non-null object with inversion gives
            // false.
            var val = (null != value);
            if (parameter)
                val = !val;

            return val;
        }

        /// <summary>
        /// Converts back (unused)
        /// </summary>
        /// <param name="value">value to convert back (unused)</param>
        /// <param name="parameter">parameter (unused)</param>
        /// <param name="culture">CultureInfo info (unused)</param>
        /// <returns>(unused)</returns>
        public override Object ConvertBack(bool value, bool parameter, CultureInfo culture)
        {
            // Only OneWay bindings are supported. Converting back always throws.
            throw new InvalidOperationException("This converter is only for one-way bindings.");
        }

        /// <summary>
        /// Parses the parameter string.
        /// </summary>
        /// <param name="parameter">A string of the parameter to convert.</param>
        /// <returns>Converts to bool if possible, otherwise returns false.</returns>
        public override bool ParseParameterFromString(string parameter)
        {
            var parsed = false;
            // Null, "0" or other unparseable text leave parsed false, so no inversion is applied.
            if (null != parameter && !bool.TryParse(parameter, out parsed))
                parsed = false;

            return parsed;
        }
    }
}
