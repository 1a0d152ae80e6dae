/*
 * Button whose appearance is left to a templated style. It adds five ImageSource dependency
 * properties, one each for the normal, disabled, mouse-over, pressed and keyboard-focused looks,
 * all null by default, and declares the template parts PART_background (a Border) and PART_image
 * (an Image). The class holds no logic of its own, so choosing which image shows in which state
 * happens in the template, and an unset image stays null. Subclasses such as PlayButton reuse
 * these properties while overriding the default style key for their own template.
 */
#region Using directives

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

#endregion

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// The TemplatePart attributes name the parts a template is expected to supply. Nothing in this
    /// class looks them up, so a template without them still applies.
    /// </summary>
    [TemplatePart(Name = "PART_background", Type = typeof(Border))]
    [TemplatePart(Name = "PART_image", Type = typeof(Image))]
    public class ImageButton : Button
    {
        #region NormalImageProperty

        /// <summary>
        /// Registered with a null default, so a style must supply the image; the other four image
        /// properties follow the same pattern.
        /// </summary>
        public static readonly DependencyProperty NormalImageProperty = DependencyProperty.Register(
            "NormalImage",
            typeof(ImageSource),
            typeof(ImageButton),
            new UIPropertyMetadata(null)
            );

        /// <summary>
        /// Localizability Ignore keeps these image sources out of localization, and the same
        /// attribute marks each of the five image properties.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource NormalImage
        {
            get
            {
                return (ImageSource)GetValue(NormalImageProperty);
            }
            set
            {
                SetValue(NormalImageProperty, value);
            }
        }

        #endregion

        #region DisabledImageProperty

        public static readonly DependencyProperty DisabledImageProperty = DependencyProperty.Register(
            "DisabledImage",
            typeof(ImageSource),
            typeof(ImageButton),
            new UIPropertyMetadata(null)
            );

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource DisabledImage
        {
            get
            {
                return (ImageSource)GetValue(DisabledImageProperty);
            }
            set
            {
                SetValue(DisabledImageProperty, value);
            }
        }

        #endregion

        #region MouseOverImageProperty

        public static readonly DependencyProperty MouseOverImageProperty = DependencyProperty.Register(
            "MouseOverImage",
            typeof(ImageSource),
            typeof(ImageButton),
            new UIPropertyMetadata(null)
            );

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource MouseOverImage
        {
            get
            {
                return (ImageSource)GetValue(MouseOverImageProperty);
            }
            set
            {
                SetValue(MouseOverImageProperty, value);
            }
        }

        #endregion

        #region PressedImageProperty

        public static readonly DependencyProperty PressedImageProperty = DependencyProperty.Register(
            "PressedImage",
            typeof(ImageSource),
            typeof(ImageButton),
            new UIPropertyMetadata(null)
            );

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource PressedImage
        {
            get
            {
                return (ImageSource)GetValue(PressedImageProperty);
            }
            set
            {
                SetValue(PressedImageProperty, value);
            }
        }

        #endregion

        #region KeyboardFocusedImageProperty

        public static readonly DependencyProperty KeyboardFocusedImageProperty = DependencyProperty.Register(
            "KeyboardFocusedImage",
            typeof(ImageSource),
            typeof(ImageButton),
            new UIPropertyMetadata(null)
            );

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource KeyboardFocusedImage
        {
            get
            {
                return (ImageSource)GetValue(KeyboardFocusedImageProperty);
            }
            set
            {
                SetValue(KeyboardFocusedImageProperty, value);
            }
        }

        #endregion

        #region Static Constructor

        /// <summary>
        /// Without this override the button would pick up the plain Button style; with it, the
        /// theme style keyed to ImageButton supplies PART_background and PART_image.
        /// </summary>
        static ImageButton()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageButton), new FrameworkPropertyMetadata(typeof(ImageButton)));
        }

        #endregion
    }
}
