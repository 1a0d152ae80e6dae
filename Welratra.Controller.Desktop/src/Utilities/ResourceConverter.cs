using System.Windows;
using System.Globalization;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    ///  Converter for bindings that attempts to find a resource based on a String value. Must provide as the first string in the path
    ///  either the prefix of the string (which can be null) or the suffix of the resource.
    /// </summary>
    public class ResourceConverter : GenericTwoValueConverter<FrameworkElement, string, object, string>
    {
        public string Prefix { get; set; }

        public override object Convert(FrameworkElement value1, string value2, string parameter, CultureInfo culture)
        {
            return FindResource( value1, value2, parameter, Prefix );
        }

        public override string ParseParameterFromString( string parameter )
        {
            return parameter;
        }

        public static object FindResource( FrameworkElement value1, string value2, string suffix, string prefix )
        {
            // Without both an element to search from and a key, the binding gets UnsetValue so it
            // falls back to its default or FallbackValue.
            if( value1 == null || value2 == null )
            {
                return DependencyProperty.UnsetValue;
            }

            object result = null;
            // Lookup order with a suffix: prefix+value+suffix (or "s_"+value+suffix when Prefix is
            // null), then value+suffix, then the same two without the suffix, then UnsetValue.
            if( suffix != null )
            {
                // first, try and find W_<String>_<suffix>, S_<String>_<suffix>, or <String>_<suffix>
                string keyValue = value2 + suffix;
                if (prefix != null)
                {
                    result = value1.TryFindResource( prefix + keyValue );
                }
                else
                {
                    result = value1.TryFindResource( "s_" + keyValue );
                }

                // if no sequoia resource was found, use the base resource
                result = result ?? value1.TryFindResource( keyValue );
            }

            // if we didn't find a resource with suffix first, check just for String
            if (result == null)
            {
                // A null suffix skips straight to here, so only the prefixed key and the bare
                // value are tried.
                if (prefix != null)
                {
                    result = value1.TryFindResource(prefix + value2);
                }
                else
                {
                    result = value1.TryFindResource("s_" + value2);
                }

                // if no sequoia resource was found, use the base resource
                if (result == null)
                {
                    result = value1.TryFindResource(value2);

                    // if there's no resource by that name, just use the default.
                    result = result ?? DependencyProperty.UnsetValue;
                }
            }

            return result;
        }

        
    }
}
