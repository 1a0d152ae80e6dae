/*
 * Toggle button that cycles through three check states and carries fifteen image properties for
 * its template to show per visual condition. Five of them (normal, disabled, mouse-over, pressed,
 * keyboard-focused) are shared with ImageButton through AddOwner. Two further sets of the same
 * five, named StateOne and StateTwo, are registered here with no default image. The class holds no
 * logic for choosing among the images: it stores them and declares the PART_background border and
 * the PART_image image it expects in its template, leaving the choice of image per state to the
 * control's style.
 */
namespace Welratra.Controller.Desktop.Utilities
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using Welratra.Controller.Desktop.Menu;

    [TemplatePart(Name = "PART_background", Type = typeof(Border))]
    [TemplatePart(Name = "PART_image", Type = typeof(Image))]
    public class ThreeStateImageToggleButton : ToggleButton
    {
        /// <summary>
        /// AddOwner returns the same DependencyProperty instance with ImageButton's metadata, so
        /// these images are set through one shared property on either control type.
        /// </summary>
        public static readonly DependencyProperty NormalImageProperty = ImageButton.NormalImageProperty.AddOwner(typeof(ThreeStateImageToggleButton));
        public static readonly DependencyProperty DisabledImageProperty = ImageButton.DisabledImageProperty.AddOwner(typeof(ThreeStateImageToggleButton));
        public static readonly DependencyProperty MouseOverImageProperty = ImageButton.MouseOverImageProperty.AddOwner(typeof(ThreeStateImageToggleButton));
        public static readonly DependencyProperty PressedImageProperty = ImageButton.PressedImageProperty.AddOwner(typeof(ThreeStateImageToggleButton));
        public static readonly DependencyProperty KeyboardFocusedImageProperty = ImageButton.KeyboardFocusedImageProperty.AddOwner(typeof(ThreeStateImageToggleButton));

        /// <summary>
        /// These state images have a null default and no change callback, so an unset image simply
        /// reads as null and setting one triggers nothing in this class.
        /// </summary>
        public static readonly DependencyProperty NormalStateOneImageProperty = DependencyProperty.Register(
            "NormalStateOneImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton),
            new UIPropertyMetadata(null));
        public static readonly DependencyProperty DisabledStateOneImageProperty = DependencyProperty.Register(
            "DisabledStateOneImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton),
            new UIPropertyMetadata(null));
        public static readonly DependencyProperty MouseOverStateOneImageProperty = DependencyProperty.Register(
            "MouseOverStateOneImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton),
            new UIPropertyMetadata(null));
        public static readonly DependencyProperty PressedStateOneImageProperty = DependencyProperty.Register(
            "PressedStateOneImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton),
            new UIPropertyMetadata(null));
        public static readonly DependencyProperty KeyboardFocusedStateOneImageProperty = DependencyProperty.Register(
            "KeyboardFocusedStateOneImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton),
            new UIPropertyMetadata(null));

        /// <summary>
        /// This set has the same shape as the StateOne set; neither set is tied to a particular
        /// IsChecked value here, so which set appears in which state is decided by the style.
        /// </summary>
        public static readonly DependencyProperty NormalStateTwoImageProperty = DependencyProperty.Register(
           "NormalStateTwoImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton),
           new UIPropertyMetadata(null));
        public static readonly DependencyProperty DisabledStateTwoImageProperty = DependencyProperty.Register(
            "DisabledStateTwoImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton),
            new UIPropertyMetadata(null));
        public static readonly DependencyProperty MouseOverStateTwoImageProperty = DependencyProperty.Register(
            "MouseOverStateTwoImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton),
            new UIPropertyMetadata(null));
        public static readonly DependencyProperty PressedStateTwoImageProperty = DependencyProperty.Register(
            "PressedStateTwoImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton),
            new UIPropertyMetadata(null));
        public static readonly DependencyProperty KeyboardFocusedStateTwoImageProperty = DependencyProperty.Register(
            "KeyboardFocusedStateTwoImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton),
            new UIPropertyMetadata(null));

        static ThreeStateImageToggleButton()
        {
            // Overriding the default style key makes WPF look up this control's default style
            // under its own type in the theme resources instead of using ToggleButton's, and that
            // style must supply the named template parts.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ThreeStateImageToggleButton), new FrameworkPropertyMetadata(typeof(ThreeStateImageToggleButton)));
        }

        public ThreeStateImageToggleButton()
        {
            // With IsThreeState set, each click moves IsChecked from false to true, from true to
            // null, and from null back to false. Setting it in the constructor only makes three
            // states the default, so XAML can still turn it off afterwards.
            this.IsThreeState = true;
        }

        /// <summary>
        /// Localizability Ignore tells localization tools to skip these image properties, so image
        /// references are not offered for translation.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource NormalImage
        {
            get { return (ImageSource)GetValue(NormalImageProperty); }
            set { SetValue(NormalImageProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource DisabledImage
        {
            get { return (ImageSource)GetValue(DisabledImageProperty); }
            set { SetValue(DisabledImageProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource MouseOverImage
        {
            get { return (ImageSource)GetValue(MouseOverImageProperty); }
            set { SetValue(MouseOverImageProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource PressedImage
        {
            get { return (ImageSource)GetValue(PressedImageProperty); }
            set { SetValue(PressedImageProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource KeyboardFocusedImage
        {
            get { return (ImageSource)GetValue(KeyboardFocusedImageProperty); }
            set { SetValue(KeyboardFocusedImageProperty, value); }
        }

        /// <summary>
        /// The CLR wrappers only forward to GetValue and SetValue; bindings and styles set the
        /// dependency property directly, so logic added to these setters would not run for values
        /// set from XAML.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource NormalStateOneImage
        {
            get
            {
                return (ImageSource)GetValue(NormalStateOneImageProperty);
            }
            set
            {
                SetValue(NormalStateOneImageProperty, value);
            }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource DisabledStateOneImage
        {
            get
            {
                return (ImageSource)GetValue(DisabledStateOneImageProperty);
            }
            set
            {
                SetValue(DisabledStateOneImageProperty, value);
            }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource MouseOverStateOneImage
        {
            get
            {
                return (ImageSource)GetValue(MouseOverStateOneImageProperty);
            }
            set
            {
                SetValue(MouseOverStateOneImageProperty, value);
            }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource PressedStateOneImage
        {
            get
            {
                return (ImageSource)GetValue(PressedStateOneImageProperty);
            }
            set
            {
                SetValue(PressedStateOneImageProperty, value);
            }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource KeyboardFocusedStateOneImage
        {
            get
            {
                return (ImageSource)GetValue(KeyboardFocusedStateOneImageProperty);
            }
            set
            {
                SetValue(KeyboardFocusedStateOneImageProperty, value);
            }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource NormalStateTwoImage
        {
            get
            {
                return (ImageSource)GetValue(NormalStateTwoImageProperty);
            }
            set
            {
                SetValue(NormalStateTwoImageProperty, value);
            }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource DisabledStateTwoImage
        {
            get
            {
                return (ImageSource)GetValue(DisabledStateTwoImageProperty);
            }
            set
            {
                SetValue(DisabledStateTwoImageProperty, value);
            }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource MouseOverStateTwoImage
        {
            get
            {
                return (ImageSource)GetValue(MouseOverStateTwoImageProperty);
            }
            set
            {
                SetValue(MouseOverStateTwoImageProperty, value);
            }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource PressedStateTwoImage
        {
            get
            {
                return (ImageSource)GetValue(PressedStateTwoImageProperty);
            }
            set
            {
                SetValue(PressedStateTwoImageProperty, value);
            }
        }

        /// <summary>
        /// This is the last of the ten locally registered wrappers; any added state image follows
        /// the same pattern of a Register call above plus a forwarding wrapper like this one.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource KeyboardFocusedStateTwoImage
        {
            get
            {
                return (ImageSource)GetValue(KeyboardFocusedStateTwoImageProperty);
            }
            set
            {
                SetValue(KeyboardFocusedStateTwoImageProperty, value);
            }
        }
    }
}
