/*
 * Button subclass whose whole look comes from the default style keyed to its own type. It adds
 * only two dependency properties for that style to use, a string ImageKey defaulting to null and a
 * double ScaleFactor defaulting to 1.0.
 */
using System.Windows;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    ///     Button with text over an SVG image.
    /// </summary>
    public class TextSVGImageButton : Button
    {
        public static readonly DependencyProperty ImageKeyProperty =
            DependencyProperty.Register(
                                        "ImageKey", 
                                        typeof(string),
                                        typeof(TextSVGImageButton),
                                        new UIPropertyMetadata(null));
        public static readonly DependencyProperty ScaleFactorProperty =
            DependencyProperty.Register(
                                        "ScaleFactor", 
                                        typeof(double),
                                        typeof(TextSVGImageButton),
                                        new UIPropertyMetadata(1.0));
        
        /// <summary>
        /// Without this override the control would use Button's default style; with it, the theme
        /// style keyed by TextSVGImageButton is looked up.
        /// </summary>
        static TextSVGImageButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TextSVGImageButton),
                                                     new FrameworkPropertyMetadata(typeof(TextSVGImageButton)));
        }

        /// <summary>
        /// Excluded from localization, so translation tools do not treat the key as text to
        /// translate.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public string ImageKey
        {
            get { return (string)GetValue(ImageKeyProperty); }
            set { SetValue(ImageKeyProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public double ScaleFactor
        {
            get { return (double)GetValue(ScaleFactorProperty); }
            set { SetValue(ScaleFactorProperty, value); }
        }
    }
}
