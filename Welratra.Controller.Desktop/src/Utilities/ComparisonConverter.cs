/*
 * Compares two integers with the relational operator passed as the converter parameter and returns
 * the result as a bool. The static Compare holds the operator switch so other converters can reuse
 * it. ParseParameterFromString hands the parameter string through unchanged.
 */
using System;
using System.Windows;
using System.Globalization;

namespace Welratra.Controller.Desktop.Utilities
{
    public class ComparisonConverter : GenericTwoValueConverter<int, int, bool, string>
    {
        public override bool Convert(int value1, int value2, string parameter, CultureInfo culture)
        {
            return ComparisonConverter.Compare(value1, value2, parameter);
        }

        /// <summary>
        /// For example, Compare(3, 5, "&lt;=") takes the "&lt;=" case and returns true, while
        /// Compare(5, 5, "&lt;") returns false.
        /// </summary>
        public static bool Compare(int value1, int value2, string parameter)
        {
            switch (parameter)
            {
                case ">":
                    return value1 > value2;
                case ">=":
                    return value1 >= value2;
                case "<":
                    return value1 < value2;
                case "<=":
                    return value1 <= value2;
                case "==":
                    return value1 == value2;
                case "!=":
                    return value1 != value2;
                // Only the six exact operator strings match; null, padded text such as " > ", or
                // any other value lands here and throws.
                default:
                    throw new InvalidOperationException("Cannot compare with the given parameter: " + parameter);
            }
        }

        public override string ParseParameterFromString(string parameter)
        {
            return parameter;
        }
    }
}
