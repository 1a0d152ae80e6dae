/*
 * Provides abstract bases that adapt WPF multi-binding converters to strongly typed Convert
 * overloads for two or three bound values. The object-based Convert checks the value count, passes
 * UnsetValue through, type-checks each non-null value, substitutes default for null, then calls
 * the subclass's typed Convert. The two-value base also resolves the converter parameter into
 * TParameter. ConvertBack throws in each base.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Base value converter that operates on a Tuple{T1,T2}.
    /// </summary>
    public abstract class GenericTwoValueConverter<TFrom1, TFrom2, TTo, TParameter> : IMultiValueConverter
    {

        #region Generic Members

        /// <summary>
        /// Typed conversion that subclasses implement; it receives values already type-checked,
        /// with null inputs replaced by default.
        /// </summary>
        public abstract TTo Convert(TFrom1 value1, TFrom2 value2, TParameter parameter, CultureInfo culture);

        /// <summary>
        /// Called only when the ConverterParameter is a string not assignable to TParameter, such
        /// as a value written as text in XAML.
        /// </summary>
        public abstract TParameter ParseParameterFromString(string parameter);

        #endregion

        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if(values == null)
            {
                throw new ArgumentNullException("values", GetType().Name + ".Convert: Two values are expected.");
            }
            if(values.Length != 2)
            {
                throw new ArgumentException(GetType().Name + ".Convert: Two values are expected.", "values");
            }
            // If either binding has no value yet, UnsetValue is returned so WPF uses the binding's
            // FallbackValue or the property default instead of running the typed conversion.
            if(values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue)
            {
                return DependencyProperty.UnsetValue;
            }
            // Null skips this check and becomes default(TFrom1) below, e.g. 0 when TFrom1 is int;
            // a non-null value must be TFrom1 or derive from or implement it.
            if(values[0] != null && !typeof(TFrom1).IsAssignableFrom(values[0].GetType()))
            {
                throw new ArgumentException(GetType().Name + ".Convert: value[0] type not assignable from " + typeof(TFrom1).Name);
            }
            if(values[1] != null && !typeof(TFrom2).IsAssignableFrom(values[1].GetType()))
            {
                throw new ArgumentException(GetType().Name + ".Convert: value[1] type not assignable from " + typeof(TFrom2).Name);
            }

            TFrom1 v1 = (values[0] != null) ? (TFrom1)values[0] : default(TFrom1);
            TFrom2 v2 = (values[1] != null) ? (TFrom2)values[1] : default(TFrom2);

            return Convert(v1, v2, ParseParameter(parameter), culture);
        }

        /// <summary>
        /// Resolution order: null gives default(TParameter), an assignable object is cast directly,
        /// a string goes to ParseParameterFromString, anything else throws. When TParameter is
        /// string the assignable branch wins, so the parser is never called; with TParameter bool,
        /// a XAML "True" reaches the parser.
        /// </summary>
        private TParameter ParseParameter(object parameter)
        {
            if(parameter == null)
            {
                return default(TParameter);
            }
            if(typeof(TParameter).IsAssignableFrom(parameter.GetType()))
            {
                return (TParameter)parameter;
            }

            string parameterString = parameter as string;

            if(parameterString != null)
            {
                return ParseParameterFromString(parameterString);
            }
            throw new ArgumentException(GetType().Name + ".ParseParameter: parameter type not assignable from " + typeof(TParameter).Name);
        }

        /// <summary>
        /// A binding that pushes a value back to its sources throws here.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    /// <summary>
    /// Base value converter that operates on a Tuple{T1,T2} with a bool parameter.
    /// </summary>
    public abstract class GenericTwoValueConverter<TFrom1, TFrom2, TTo> : GenericTwoValueConverter<TFrom1, TFrom2, TTo, bool>
    {

        #region Generic Members

        /// <summary>
        /// Parameterless conversion for the bool-parameter variant; the four-argument overload
        /// drops its bool argument.
        /// </summary>
        public abstract TTo Convert(TFrom1 value1, TFrom2 value2, CultureInfo culture);

        public override TTo Convert(TFrom1 value1, TFrom2 value2, bool parameter, CultureInfo culture)
        {
            return Convert(value1, value2, culture);
        }

        /// <summary>
        /// Any string ConverterParameter makes conversion throw, while a null or bool parameter
        /// reaches Convert and is ignored.
        /// </summary>
        public override bool ParseParameterFromString(string parameter)
        {
            throw new InvalidOperationException("No parameter expected for this converter");
        }

        #endregion
    }

    /// <summary>
    /// Base value converter that operators on a Tuple{T1,T2,T3}.
    /// </summary>
    public abstract class GenericThreeValueConverter<TFrom1, TFrom2, TFrom3, TTo> : IMultiValueConverter
    {

        #region Generic Members

        public abstract TTo Convert(TFrom1 value1, TFrom2 value2, TFrom3 value3, CultureInfo culture);

        #endregion

        #region IMultiValueConverter Members

        /// <summary>
        /// Same checks as the two-value base but for three values; the parameter is ignored rather
        /// than parsed.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if(values == null)
            {
                throw new ArgumentNullException("values", GetType().Name + ".Convert: Three values are expected.");
            }
            if(values.Length != 3)
            {
                throw new ArgumentException(GetType().Name + ".Convert: Three values are expected.", "values");
            }
            // A single unset binding makes the whole result UnsetValue.
            if(values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue || values[2] == DependencyProperty.UnsetValue)
            {
                return DependencyProperty.UnsetValue;
            }
            if(values[0] != null && !typeof(TFrom1).IsAssignableFrom(values[0].GetType()))
            {
                throw new ArgumentException(GetType().Name + ".Convert: value[0] type not assignable from " + typeof(TFrom1).Name);
            }
            if(values[1] != null && !typeof(TFrom2).IsAssignableFrom(values[1].GetType()))
            {
                throw new ArgumentException(GetType().Name + ".Convert: value[1] type not assignable from " + typeof(TFrom2).Name);
            }
            if(values[2] != null && !typeof(TFrom3).IsAssignableFrom(values[2].GetType()))
            {
                throw new ArgumentException(GetType().Name + ".Convert: value[2] type not assignable from " + typeof(TFrom3).Name);
            }

            TFrom1 v1 = (values[0] != null) ? (TFrom1)values[0] : default(TFrom1);
            TFrom2 v2 = (values[1] != null) ? (TFrom2)values[1] : default(TFrom2);
            TFrom3 v3 = (values[2] != null) ? (TFrom3)values[2] : default(TFrom3);

            return Convert(v1, v2, v3, culture);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
