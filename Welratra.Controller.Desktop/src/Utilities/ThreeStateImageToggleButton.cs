/*
 * A ToggleButton forced into three-state mode that carries fifteen image properties for its
 * control template to choose from. Five are ImageButton's properties shared through AddOwner. The
 * other ten are registered here as two extra groups, each with normal, disabled, mouse-over,
 * pressed and keyboard-focused images. The class only sets IsThreeState and its default style key;
 * which image shows when is left to that style. Its template is declared to contain a Border named
 * PART_background and an Image named PART_image.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// A toggle button that supports three states (compared to two for a normal ToggleButton)
    /// </summary>
    [TemplatePart(Name = "PART_background", Type = typeof(Border))]
    [TemplatePart(Name = "PART_image", Type = typeof(Image))]
    public class ThreeStateImageToggleButton : ToggleButton
    {
        #region Base Class Properties
        /// <summary>
        /// AddOwner reuses ImageButton's property objects instead of registering new ones. These
        /// fields therefore equal ImageButton's fields, and styles or bindings written against
        /// those properties apply here too. Their defaults come from ImageButton's registration.
        /// </summary>
        public static readonly DependencyProperty NormalImageProperty = ImageButton.NormalImageProperty.AddOwner(typeof(ThreeStateImageToggleButton));
        public static readonly DependencyProperty DisabledImageProperty = ImageButton.DisabledImageProperty.AddOwner(typeof(ThreeStateImageToggleButton));
        public static readonly DependencyProperty MouseOverImageProperty = ImageButton.MouseOverImageProperty.AddOwner(typeof(ThreeStateImageToggleButton));
        public static readonly DependencyProperty PressedImageProperty = ImageButton.PressedImageProperty.AddOwner(typeof(ThreeStateImageToggleButton));
        public static readonly DependencyProperty KeyboardFocusedImageProperty = ImageButton.KeyboardFocusedImageProperty.AddOwner(typeof(ThreeStateImageToggleButton));
        #endregion

        #region Derived Class Properties
        /// <summary>
        /// New properties, each defaulting to null with no change callback, so setting one has no
        /// effect until the template reads it.
        /// </summary>
        public static readonly DependencyProperty NormalStateOneImageProperty = DependencyProperty.Register("NormalStateOneImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty DisabledStateOneImageProperty = DependencyProperty.Register("DisabledStateOneImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty MouseOverStateOneImageProperty = DependencyProperty.Register("MouseOverStateOneImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty PressedStateOneImageProperty = DependencyProperty.Register("PressedStateOneImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty KeyboardFocusedStateOneImageProperty = DependencyProperty.Register("KeyboardFocusedStateOneImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton), new UIPropertyMetadata(null));
        /// <summary>
        /// The same five forms again for the second extra group.
        /// </summary>
        public static readonly DependencyProperty NormalStateTwoImageProperty = DependencyProperty.Register("NormalStateTwoImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty DisabledStateTwoImageProperty = DependencyProperty.Register("DisabledStateTwoImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty MouseOverStateTwoImageProperty = DependencyProperty.Register("MouseOverStateTwoImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty PressedStateTwoImageProperty = DependencyProperty.Register("PressedStateTwoImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty KeyboardFocusedStateTwoImageProperty = DependencyProperty.Register("KeyboardFocusedStateTwoImage", typeof(ImageSource), typeof(ThreeStateImageToggleButton), new UIPropertyMetadata(null));
        #endregion


        /// <summary>
        /// Points DefaultStyleKey at this type so the theme style for ThreeStateImageToggleButton
        /// is used instead of ToggleButton's.
        /// </summary>
        static ThreeStateImageToggleButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ThreeStateImageToggleButton), new FrameworkPropertyMetadata(typeof(ThreeStateImageToggleButton)));
        }

        public ThreeStateImageToggleButton()
        {
            // Set as a local value, which outranks style setters, so a style cannot switch
            // three-state off. Clicks then cycle IsChecked from false to true to null and back to
            // false.
            IsThreeState = true;
        }

        #region Base Class Properties
        /// <summary>
        /// These CLR wrappers only forward to GetValue and SetValue. XAML and bindings set the
        /// dependency property directly, so code added to a setter would not run for them.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource NormalImage
        {
            // GetValue returns the effective value after local values, styles and templates are
            // weighed, not only what was set through this setter.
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
        #endregion

        #region Derived Class Properties
        /// <summary>
        /// Wrappers for the properties registered in this class; each returns null until a value is
        /// set.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource NormalStateOneImage
        {
            get { return (ImageSource)GetValue(NormalStateOneImageProperty); }
            set { SetValue(NormalStateOneImageProperty, value); }
        }

        /// <summary>
        /// Each group has its own disabled image; which one shows while IsEnabled is false is
        /// decided by the template.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource DisabledStateOneImage
        {
            get { return (ImageSource)GetValue(DisabledStateOneImageProperty); }
            set { SetValue(DisabledStateOneImageProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource MouseOverStateOneImage
        {
            get { return (ImageSource)GetValue(MouseOverStateOneImageProperty); }
            set { SetValue(MouseOverStateOneImageProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource PressedStateOneImage
        {
            get { return (ImageSource)GetValue(PressedStateOneImageProperty); }
            set { SetValue(PressedStateOneImageProperty, value); }
        }

        /// <summary>
        /// Keyboard-focused variants exist per group too, for the template to show when the button
        /// holds keyboard focus.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource KeyboardFocusedStateOneImage
        {
            get { return (ImageSource)GetValue(KeyboardFocusedStateOneImageProperty); }
            set { SetValue(KeyboardFocusedStateOneImageProperty, value); }
        }

        /// <summary>
        /// The second group mirrors the first, with one wrapper for each visual condition.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource NormalStateTwoImage
        {
            get { return (ImageSource)GetValue(NormalStateTwoImageProperty); }
            set { SetValue(NormalStateTwoImageProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource DisabledStateTwoImage
        {
            get { return (ImageSource)GetValue(DisabledStateTwoImageProperty); }
            set { SetValue(DisabledStateTwoImageProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource MouseOverStateTwoImage
        {
            get { return (ImageSource)GetValue(MouseOverStateTwoImageProperty); }
            set { SetValue(MouseOverStateTwoImageProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource PressedStateTwoImage
        {
            get { return (ImageSource)GetValue(PressedStateTwoImageProperty); }
            set { SetValue(PressedStateTwoImageProperty, value); }
        }

        /// <summary>
        /// Last of the ten wrappers. Adding another image means a new registration above plus a
        /// wrapper like this one.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource KeyboardFocusedStateTwoImage
        {
            get { return (ImageSource)GetValue(KeyboardFocusedStateTwoImageProperty); }
            set { SetValue(KeyboardFocusedStateTwoImageProperty, value); }
        }
        #endregion
    }
}
