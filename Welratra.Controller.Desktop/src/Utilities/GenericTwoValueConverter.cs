/*
 * Lets WPF multi-bindings use strongly typed two-input converters. The IMultiValueConverter entry
 * point checks the value count and types, casts each value, resolves the converter parameter, and
 * then calls an abstract typed Convert that subclasses implement. A second base class removes the
 * parameter for converters that take none.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Welratra.Controller.Desktop.Utilities
{
    public abstract class GenericTwoValueConverter<TFrom1, TFrom2, TTo, TParameter> : IMultiValueConverter
    {
        public abstract TTo Convert(TFrom1 value1, TFrom2 value2, TParameter parameter, CultureInfo culture);
        public abstract TParameter ParseParameterFromString(string parameter);

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values", GetType().Name + ".Convert: Two values are expected.");
            }
            if (values.Length != 2)
            {
                throw new ArgumentException(GetType().Name + ".Convert: Two values are expected.", "values");
            }
            // An unset input is passed through as UnsetValue, which makes WPF use the binding's
            // fallback instead of failing the type checks below.
            if ((values[0] == DependencyProperty.UnsetValue) ||
                (values[1] == DependencyProperty.UnsetValue))
            {
                return DependencyProperty.UnsetValue;
            }
            // IsAssignableFrom accepts the exact type or a subtype, so a boxed int sent where
            // TFrom1 is double throws here rather than being converted.
            if ((values[0] != null) && (!typeof(TFrom1).IsAssignableFrom(values[0].GetType())))
            {
                throw new ArgumentException(GetType().Name + ".Convert: value[0] type not assignable from " + typeof(TFrom1).Name);
            }
            if ((values[1] != null) && (!typeof(TFrom2).IsAssignableFrom(values[1].GetType())))
            {
                throw new ArgumentException(GetType().Name + ".Convert: value[1] type not assignable from " + typeof(TFrom2).Name);
            }
            // A null input skips the type checks and becomes the default, so a null for a double
            // arrives as 0.
            return Convert((values[0] == null) ? default(TFrom1) : (TFrom1)values[0],
                           (values[1] == null) ? default(TFrom2) : (TFrom2)values[1],
                           ParseParameter(parameter), 
                           culture);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Resolves the ConverterParameter. Null gives the default, an instance of TParameter is
        /// used as is, and a string, as written in XAML, goes to the subclass's
        /// ParseParameterFromString. Any other type throws.
        /// </summary>
        private TParameter ParseParameter(object parameter)
        {
            if (parameter == null)
            {
                return default(TParameter);
            }
            if (typeof(TParameter).IsAssignableFrom(parameter.GetType()))
            {
                return (TParameter)parameter;
            }
            string s = parameter as string;
            if (s != null)
            {
                return ParseParameterFromString(s);
            }
            throw new ArgumentException(GetType().Name + ".ParseParameter: parameter type not assignable from " + typeof(TParameter).Name);
        }
    }

    /// <summary>
    /// Fixes TParameter to bool and forwards to a Convert without a parameter, so a null or bool
    /// parameter is accepted and ignored.
    /// </summary>
    public abstract class GenericTwoValueConverter<TFrom1, TFrom2, TTo>
        : GenericTwoValueConverter<TFrom1, TFrom2, TTo, bool>
    {
        public abstract TTo Convert(TFrom1 value1, TFrom2 value2, CultureInfo culture);
        public override TTo Convert(TFrom1 value1, TFrom2 value2, bool parameter, CultureInfo culture)
        {
            return Convert(value1, value2, culture);
        }
        /// <summary>
        /// This runs only when a string ConverterParameter is supplied, so setting one on these
        /// converters in XAML throws.
        /// </summary>
        public override bool ParseParameterFromString(string parameter) 
        {
            throw new InvalidOperationException("No parameter expected for this converter");
        }
    }
}
