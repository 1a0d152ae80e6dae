/*
 * A WPF control that holds nine image sources, one for each cell of a three-by-three grid (four
 * corners, four edges, one center), as dependency properties that all default to null. It has no
 * layout or drawing code of its own. Anything it shows comes from a default style and template
 * keyed by this type, which the static constructor sets up. Each piece follows one pattern: a
 * registered property plus a CLR wrapper that goes through GetValue and SetValue.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Welratra.Controller.Desktop.Utilities
{
    public class NinePatch : Control
    {
        static NinePatch()
        {
            // WPF looks up the default style by this key instead of inheriting the style for
            // Control. Without a matching style the control gets no template and renders nothing,
            // whatever images are set.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NinePatch),
                                                                      new FrameworkPropertyMetadata(
                                                                          typeof(NinePatch)));
        }

        /// <summary>
        /// The property is registered with a null default and no change callback, so setting it
        /// triggers no code in this class. Only a template or binding that reads the property
        /// reacts to a new image.
        /// </summary>
        public static readonly DependencyProperty TopLeftSourceProperty =
            DependencyProperty.Register("TopLeftSource", typeof (ImageSource), typeof (NinePatch),
                                        new UIPropertyMetadata(null));

        /// <summary>
        /// Localization tools skip this property because an image source is not text to translate.
        /// The same attribute is on all nine wrappers.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource TopLeftSource
        {
            // The cast holds because the property system accepts only ImageSource values or null
            // for a property registered with that type.
            get { return (ImageSource) GetValue(TopLeftSourceProperty); }
            set { SetValue(TopLeftSourceProperty, value); }
        }

        public static readonly DependencyProperty TopCenterSourceProperty =
            DependencyProperty.Register("TopCenterSource", typeof (ImageSource), typeof (NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource TopCenterSource
        {
            get { return (ImageSource) GetValue(TopCenterSourceProperty); }
            set { SetValue(TopCenterSourceProperty, value); }
        }

        public static readonly DependencyProperty TopRightSourceProperty =
            DependencyProperty.Register("TopRightSource", typeof (ImageSource), typeof (NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource TopRightSource
        {
            get { return (ImageSource) GetValue(TopRightSourceProperty); }
            set { SetValue(TopRightSourceProperty, value); }
        }

        public static readonly DependencyProperty MiddleLeftSourceProperty =
            DependencyProperty.Register("MiddleLeftSource", typeof (ImageSource), typeof (NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource MiddleLeftSource
        {
            get { return (ImageSource) GetValue(MiddleLeftSourceProperty); }
            set { SetValue(MiddleLeftSourceProperty, value); }
        }

        /// <summary>
        /// The center cell has the same shape as the other eight. The names describe placement, but
        /// nothing in this class positions or stretches the image.
        /// </summary>
        public static readonly DependencyProperty MiddleCenterSourceProperty =
            DependencyProperty.Register("MiddleCenterSource", typeof (ImageSource), typeof (NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource MiddleCenterSource
        {
            get { return (ImageSource) GetValue(MiddleCenterSourceProperty); }
            set { SetValue(MiddleCenterSourceProperty, value); }
        }

        public static readonly DependencyProperty MiddleRightSourceProperty =
            DependencyProperty.Register("MiddleRightSource", typeof (ImageSource), typeof (NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource MiddleRightSource
        {
            get { return (ImageSource) GetValue(MiddleRightSourceProperty); }
            set { SetValue(MiddleRightSourceProperty, value); }
        }

        public static readonly DependencyProperty BottomLeftSourceProperty =
            DependencyProperty.Register("BottomLeftSource", typeof (ImageSource), typeof (NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource BottomLeftSource
        {
            get { return (ImageSource) GetValue(BottomLeftSourceProperty); }
            set { SetValue(BottomLeftSourceProperty, value); }
        }

        public static readonly DependencyProperty BottomCenterSourceProperty =
            DependencyProperty.Register("BottomCenterSource", typeof (ImageSource), typeof (NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource BottomCenterSource
        {
            get { return (ImageSource) GetValue(BottomCenterSourceProperty); }
            set { SetValue(BottomCenterSourceProperty, value); }
        }

        /// <summary>
        /// This is the last of the nine cells and is registered the same way as the rest.
        /// </summary>
        public static readonly DependencyProperty BottomRightSourceProperty =
            DependencyProperty.Register("BottomRightSource", typeof (ImageSource), typeof (NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource BottomRightSource
        {
            get { return (ImageSource) GetValue(BottomRightSourceProperty); }
            set { SetValue(BottomRightSourceProperty, value); }
        }
    }
}
