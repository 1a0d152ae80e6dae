/*
 * Returns the first, second or third bound value when Common.Version.BuildType is Alpha, Beta or
 * Release, so one multi-binding can vary what it shows by build.
 */
using System;
using System.Windows;

using Welratra.Controller.Desktop.Utilities;
using Welratra.Controller.Common;

namespace Welratra.Controller.Desktop.About
{
	public class BuildTypeConverter : GenericThreeValueConverter<object, object, object, object>
	{
		public override object Convert(object value1, object value2, object value3, System.Globalization.CultureInfo culture)
		{
			switch (Common.Version.BuildType)
			{
				case Common.BuildType.Alpha:
					return value1;
				case Common.BuildType.Beta:
					return value2;
				case Common.BuildType.Release:
					return value3;
				default:
					// Any other BuildType value ends the conversion with an exception instead of a
					// value.
					throw new InvalidOperationException("Impossible enum value");
			}
		}
	}
}
