/*
 * A WPF control that only holds nine image sources, one per cell of a three-by-three grid (four
 * corners, four edges and a centre), as dependency properties. The class draws nothing itself. Its
 * look comes from the style found under its own type key, which the static constructor sets up,
 * and that style's template has to bind each cell to its property. Every slot starts as null and
 * has no change callback, so a new image shows up only through those template bindings.
 */
namespace Welratra.Controller.Desktop.Utilities
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public class NinePatch : Control
    {
        /// <summary>
        /// Runs once, before the type is first used. Overriding DefaultStyleKey makes WPF look up a
        /// theme style keyed by typeof(NinePatch) instead of Control's style; without it the
        /// control gets no template and renders nothing.
        /// </summary>
        static NinePatch()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NinePatch),
                new FrameworkPropertyMetadata(typeof(NinePatch)));
        }

        /// <summary>
        /// The registered name must match the CLR property name for XAML and bindings to resolve
        /// it. A null default leaves the cell empty until a source is assigned.
        /// </summary>
        public static readonly DependencyProperty TopLeftSourceProperty =
            DependencyProperty.Register("TopLeftSource", typeof(ImageSource), typeof(NinePatch),
                                        new UIPropertyMetadata(null));

        /// <summary>
        /// Tells localization tools to skip this image source, so it is not pulled out for
        /// translation.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource TopLeftSource
        {
            // The wrapper only forwards to GetValue and SetValue. XAML and bindings call the
            // dependency property directly and bypass it, so any logic added here would not run
            // for them.
            get { return (ImageSource)GetValue(TopLeftSourceProperty); }
            set { SetValue(TopLeftSourceProperty, value); }
        }

        /// <summary>
        /// Same pattern as the top-left slot: no change callback, so nothing reacts in code when
        /// the image is replaced.
        /// </summary>
        public static readonly DependencyProperty TopCenterSourceProperty =
            DependencyProperty.Register("TopCenterSource", typeof(ImageSource), typeof(NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource TopCenterSource
        {
            get { return (ImageSource)GetValue(TopCenterSourceProperty); }
            set { SetValue(TopCenterSourceProperty, value); }
        }

        public static readonly DependencyProperty TopRightSourceProperty =
            DependencyProperty.Register("TopRightSource", typeof(ImageSource), typeof(NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource TopRightSource
        {
            get { return (ImageSource)GetValue(TopRightSourceProperty); }
            set { SetValue(TopRightSourceProperty, value); }
        }

        public static readonly DependencyProperty MiddleLeftSourceProperty =
            DependencyProperty.Register("MiddleLeftSource", typeof(ImageSource), typeof(NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource MiddleLeftSource
        {
            get { return (ImageSource)GetValue(MiddleLeftSourceProperty); }
            set { SetValue(MiddleLeftSourceProperty, value); }
        }

        /// <summary>
        /// The centre cell; as with the other eight, only the template decides how it is stretched
        /// or placed.
        /// </summary>
        public static readonly DependencyProperty MiddleCenterSourceProperty =
            DependencyProperty.Register("MiddleCenterSource", typeof(ImageSource), typeof(NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource MiddleCenterSource
        {
            get { return (ImageSource)GetValue(MiddleCenterSourceProperty); }
            set { SetValue(MiddleCenterSourceProperty, value); }
        }

        public static readonly DependencyProperty MiddleRightSourceProperty =
            DependencyProperty.Register("MiddleRightSource", typeof(ImageSource), typeof(NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource MiddleRightSource
        {
            get { return (ImageSource)GetValue(MiddleRightSourceProperty); }
            set { SetValue(MiddleRightSourceProperty, value); }
        }

        public static readonly DependencyProperty BottomLeftSourceProperty =
            DependencyProperty.Register("BottomLeftSource", typeof(ImageSource), typeof(NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource BottomLeftSource
        {
            get { return (ImageSource)GetValue(BottomLeftSourceProperty); }
            set { SetValue(BottomLeftSourceProperty, value); }
        }

        public static readonly DependencyProperty BottomCenterSourceProperty =
            DependencyProperty.Register("BottomCenterSource", typeof(ImageSource), typeof(NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource BottomCenterSource
        {
            get { return (ImageSource)GetValue(BottomCenterSourceProperty); }
            set { SetValue(BottomCenterSourceProperty, value); }
        }

        /// <summary>
        /// The last of the nine slots. A new cell needs its own registration, wrapper and template
        /// binding.
        /// </summary>
        public static readonly DependencyProperty BottomRightSourceProperty =
            DependencyProperty.Register("BottomRightSource", typeof(ImageSource), typeof(NinePatch),
                                        new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource BottomRightSource
        {
            // Returns null until set, because of the registered default.
            get { return (ImageSource)GetValue(BottomRightSourceProperty); }
            set { SetValue(BottomRightSourceProperty, value); }
        }
    }
}
