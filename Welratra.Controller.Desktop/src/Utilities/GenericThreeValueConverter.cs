/*
 * Adapts WPF's untyped IMultiValueConverter to a typed three-argument Convert that subclasses
 * implement. The object-array Convert requires exactly three values, checks each non-null value
 * against its declared type, then casts and forwards them. A null value becomes the type's
 * default, e.g. 0 when TFrom2 is int. Conversion back is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace Welratra.Controller.Desktop.Utilities
{
	public abstract class GenericThreeValueConverter<TFrom1, TFrom2, TFrom3, TTo> : IMultiValueConverter
	{
		public abstract TTo Convert(TFrom1 value1, TFrom2 value2, TFrom3 value3, CultureInfo culture);

		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// checks
			if (values == null)
			{
				throw new ArgumentNullException("values", GetType().Name + ".Convert: Three values are expected.");
			}

			if (values.Length != 3)
			{
				throw new ArgumentException(GetType().Name + ".Convert: Three values are expected.", "values");
			}

			// if anything is unset, return unset
			if (values[0] == DependencyProperty.UnsetValue ||
				values[1] == DependencyProperty.UnsetValue ||
				values[2] == DependencyProperty.UnsetValue)
			{
				// Returning UnsetValue instead of throwing lets the binding fall back while any
				// source has not produced a value yet.
				return DependencyProperty.UnsetValue;
			}

			// type checks
			if (values[0] != null)
				if (!typeof(TFrom1).IsAssignableFrom(values[0].GetType()))
				{
					// IsAssignableFrom tests the runtime type, so derived types pass; e.g. a
					// string passes when TFrom1 is object.
					throw new ArgumentException(GetType().Name + ".Convert: value[0] type not assignable from " + typeof(TFrom1).Name);
				}

			if (values[1] != null)
				if (!typeof(TFrom2).IsAssignableFrom(values[1].GetType()))
				{
					throw new ArgumentException(GetType().Name + ".Convert: value[1] type not assignable from " + typeof(TFrom2).Name);
				}

			if (values[2] != null)
				if (!typeof(TFrom3).IsAssignableFrom(values[2].GetType()))
				{
					throw new ArgumentException(GetType().Name + ".Convert: value[2] type not assignable from " + typeof(TFrom3).Name);
				}

			// call
			return Convert(
				values[0] != null ? (TFrom1)values[0] : default(TFrom1),
				values[1] != null ? (TFrom2)values[1] : default(TFrom2),
				values[2] != null ? (TFrom3)values[2] : default(TFrom3),
				culture);
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			// Any binding that writes back through this converter reaches this exception, so only
			// one-way use works.
			throw new NotSupportedException();
		}
	}
}
