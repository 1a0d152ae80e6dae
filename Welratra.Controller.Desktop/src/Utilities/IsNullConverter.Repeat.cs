/*
 * A one-way binding converter that turns any bound value into a bool, by checking whether the
 * value's nullness matches the expected-null flag taken from the converter parameter.
 */
using System;
using System.Globalization;

namespace Welratra.Controller.Desktop.Utilities
{
    public sealed class IsNullConverter : GenericValueConverter<object, bool, bool>
    {
        public override bool Convert(object value, bool parameter, CultureInfo culture)
        {
            // Evaluates as (value == null) == parameter. With parameter true, a null value gives
            // true; with parameter false, a non-null value gives true.
            return value == null == parameter;
        }

        public override object ConvertBack(bool value, bool parameter, CultureInfo culture)
        {
            throw new InvalidOperationException("IsNullConverter can only be used OneWay.");
        }

        public override bool ParseParameterFromString(string parameter)
        {
            bool shouldReferenceBeNull = true;
            // A missing parameter keeps the default true. Text that does not parse as a boolean
            // gives false, so "yes" yields false.
            if (parameter != null && !Boolean.TryParse(parameter, out shouldReferenceBeNull))
            {
                shouldReferenceBeNull = false;
            }
            return shouldReferenceBeNull;
        }
    }
}
