using System.Windows;

namespace Welratra.Controller.Desktop.Utilities
{
    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// Reads a dependency property as T. A value of another type (such as UnsetValue) gives
        /// default(T) instead of an invalid cast.
        /// </summary>
        public static T SafeGetValue<T>(this DependencyObject self, DependencyProperty property)
        {
            object value = self.GetValue(property);
            if (value is T)
            {
                return (T)value;
            }
            return default(T);
        }
    }
}
