/*
 * Turns the height of one device volume row into the height of the group volume list: (row + 15) ×
 * 7.35 + 31, so a 40-unit row gives 55 × 7.35 + 31 = 435.25. It converts one way only; ConvertBack
 * throws.
 */
using System;
using System.Globalization;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.NowPlaying
{
	public sealed class GroupVolumeLayoutConverter
		: GenericValueConverter<double, double>
	{
		public const double NumberOfVisibleDeviceVolumes = 7.35;
		public const double HeightOfSpacers = 15;
		public const double OuterMarginHeight = 31;

		public override double Convert(double value, CultureInfo culture)
		{
			return (value + HeightOfSpacers) * GroupVolumeLayoutConverter.NumberOfVisibleDeviceVolumes + GroupVolumeLayoutConverter.OuterMarginHeight;
		}

		public override double ConvertBack(double value, CultureInfo culture)
		{
			throw new InvalidOperationException("This converter is intended for one-way only.");
		}
	}
}
