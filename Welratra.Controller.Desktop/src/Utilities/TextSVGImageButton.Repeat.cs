/*
 * A WPF Button subclass that adds two dependency properties, ImageKey (a string, null by default)
 * and ScaleFactor (a double, 1.0 by default), and looks up its default style by its own type. Its
 * CLR properties only forward to GetValue and SetValue.
 */
using System.Windows;
using System.Windows.Controls;
using SharpVectors.Converters;

namespace Welratra.Controller.Desktop.Utilities
{
    public class TextSVGImageButton : System.Windows.Controls.Button
    {
        public static readonly DependencyProperty ImageKeyProperty;
        public static readonly DependencyProperty ScaleFactorProperty;

        static TextSVGImageButton()
        {
            ImageKeyProperty = DependencyProperty.Register("ImageKey", typeof(string), typeof(TextSVGImageButton), new UIPropertyMetadata(null));
            ScaleFactorProperty = DependencyProperty.Register("ScaleFactor", typeof(double), typeof(TextSVGImageButton), new UIPropertyMetadata((double)1.0));
            // Overriding DefaultStyleKey makes WPF look for a theme style keyed by
            // TextSVGImageButton instead of Button. Without it the control would render with the
            // plain Button template.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(TextSVGImageButton), new FrameworkPropertyMetadata(typeof(TextSVGImageButton)));
        }

        /// <summary>
        /// Marked Ignore so localization tools skip this value.
        /// </summary>
        [System.Windows.Localizability(LocalizationCategory.Ignore)]
        public string ImageKey
        {
            get
            {
                return (string)GetValue(ImageKeyProperty);
            }

            set
            {
                SetValue(ImageKeyProperty, value);
            }
        }

        [System.Windows.Localizability(LocalizationCategory.Ignore)]
        public double ScaleFactor
        {
            get
            {
                return (double)GetValue(ScaleFactorProperty);
            }

            set
            {
                SetValue(ScaleFactorProperty, value);
            }
        }
    }
}
