/*
 * Two one-way converters turn a string into a Visibility: text with any non-whitespace character
 * shows the element, and a true parameter inverts that test. The first converter hides with
 * Hidden, which keeps the element's layout space, and the second uses Collapsed, which gives the
 * space up.
 */
using System.Globalization;
using System.Windows;

namespace Welratra.Controller.Desktop.Utilities
{
   public sealed class EmptyStringHiddenVisibilityConverter
      : GenericValueConverter<string, Visibility, bool>
   {
      public override Visibility Convert(string value, bool parameter, CultureInfo culture)
      {
         bool isVisible = !string.IsNullOrWhiteSpace(value);
         // With the parameter true, an empty, null or whitespace-only string yields Visible and
         // any text hides the element.
         if (parameter) isVisible = !isVisible;
         return isVisible ? Visibility.Visible : Visibility.Hidden;
      }

      public override string ConvertBack(Visibility value, bool parameter, CultureInfo culture)
      {
         throw new System.InvalidOperationException("This converter is only for one-way bindings.");
      }

      public override bool ParseParameterFromString(string parameter)
      {
         var param = false;
         // TryParse leaves param false when it fails, so "True" gives true while "yes" or null
         // gives false.
         if (parameter != null && !bool.TryParse(parameter, out param)) param = false;
         return param;
      }
   }

   public sealed class EmptyStringVisibilityConverter
      : GenericValueConverter<string, Visibility, bool>
   {
      public override Visibility Convert(string value, bool parameter, CultureInfo culture)
      {
         bool isVisible = !string.IsNullOrWhiteSpace(value);
         if (parameter) isVisible = !isVisible;
         return isVisible ? Visibility.Visible : Visibility.Collapsed;
      }

      public override string ConvertBack(Visibility value, bool parameter, CultureInfo culture)
      {
         throw new System.InvalidOperationException("This converter is only for one-way bindings.");
      }

      public override bool ParseParameterFromString(string parameter)
      {
         var param = false;
         if (parameter != null && !bool.TryParse(parameter, out param)) param = false;
         return param;
      }
   }
}
