using System;
using System.Linq;
using System.Globalization;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Converter that will return true if the input object is null. Can be inverted with the conversion parameter.
    ///
    /// Using the converter IsNullConverter with the binding parameter can return multiple results:
    /// True: No configparameter: Return True if input is null
    /// True: Config Parameter true: Return True if input is null
    /// True: Config Parameter = false: Return True if input is not null
    /// </summary>
    public sealed class IsNullConverter : GenericValueConverter<object, bool, bool>
    {
        /// <summary>
        /// Converts the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public override bool Convert(object value, bool parameter, CultureInfo culture)
        {
            // Compares two bools. With parameter true, null gives true; with parameter false,
            // non-null gives true. For example, "x" with false gives (false == false), which is
            // true.
            return (value == null) == (parameter);
        }

        /// <summary>
        /// Converts back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public override object ConvertBack(bool value, bool parameter, CultureInfo culture)
        {
            // Nullness cannot be turned back into a value, so the converter is one-way only.
            throw new InvalidOperationException("IsNullConverter can only be used OneWay.");
        }

        /// <summary>
        /// Parses the parameter from string.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        public override bool ParseParameterFromString(string parameter)
        {
            bool result = true;
            // A null string keeps true. Text TryParse rejects, such as "yes", gives false.
            // TryParse ignores case, so "False" and "false" both give false.
            if(parameter != null && !bool.TryParse(parameter, out result))
            {
                result = false;
            }
            return result;
        }
    }
}
