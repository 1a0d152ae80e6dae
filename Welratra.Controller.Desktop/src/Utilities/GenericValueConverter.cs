using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Base value converter that operates on one typed value, with a typed parameter.
    /// </summary>
    public abstract class GenericValueConverter<TFrom, TTo, TParameter> : IValueConverter
    {

        #region Generic Members

        public abstract TTo Convert(TFrom value, TParameter parameter, CultureInfo culture);

        public abstract TFrom ConvertBack(TTo value, TParameter parameter, CultureInfo culture);

        public abstract TParameter ParseParameterFromString(string parameter);

        #endregion

        #region IValueConverter Members

        /// <summary>
        /// A source that has not resolved yet gives UnsetValue back, as the multi-value converters
        /// do. Null becomes default(TFrom); a value of another type throws.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == DependencyProperty.UnsetValue)
            {
                return DependencyProperty.UnsetValue;
            }
            return Convert(CastValue<TFrom>(value), ParseParameter(parameter), culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == DependencyProperty.UnsetValue)
            {
                return DependencyProperty.UnsetValue;
            }
            return ConvertBack(CastValue<TTo>(value), ParseParameter(parameter), culture);
        }

        private T CastValue<T>(object value)
        {
            if(value == null)
            {
                return default(T);
            }
            if(!typeof(T).IsAssignableFrom(value.GetType()))
            {
                throw new ArgumentException(GetType().Name + ".Convert: value type not assignable from " + typeof(T).Name);
            }
            return (T)value;
        }

        /// <summary>
        /// Same rules as the two-value converter: a TParameter is used as it is, a string goes to
        /// ParseParameterFromString, any other type throws.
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

        #endregion
    }

    /// <summary>
    /// Base value converter that operates on one typed value, without a parameter.
    /// </summary>
    public abstract class GenericValueConverter<TFrom, TTo> : GenericValueConverter<TFrom, TTo, bool>
    {

        #region Generic Members

        public abstract TTo Convert(TFrom value, CultureInfo culture);

        public abstract TFrom ConvertBack(TTo value, CultureInfo culture);

        public override TTo Convert(TFrom value, bool parameter, CultureInfo culture)
        {
            return Convert(value, culture);
        }

        public override TFrom ConvertBack(TTo value, bool parameter, CultureInfo culture)
        {
            return ConvertBack(value, culture);
        }

        public override bool ParseParameterFromString(string parameter)
        {
            throw new InvalidOperationException("No parameter expected for this converter");
        }

        #endregion
    }
}
