/*
 * Returns the second bound value minus the first, so 120 and 300 give 180.
 */
using System;
using System.Globalization;

namespace Welratra.Controller.Desktop.Utilities
{
   public class ImageSliderProgressLayoutConverter
      : GenericTwoValueConverter<double, double, double>
   {
      public override double Convert(double value1, double value2, CultureInfo culture)
      {
         return value2 - value1;
      }
   }
}
