/*
 * A slider thumb control that adds a read-only pressed flag, a settable keyboard-focus flag and
 * five image properties for its normal, disabled, mouse-over, pressed and keyboard-focused looks.
 * The image properties reuse ImageSlider's property identifiers through AddOwner and are marked
 * Inherits, so a thumb can pick up values set on an ancestor element such as its slider. Callers
 * change IsPressed only through SetPressedState, because the property is registered read-only. The
 * static constructor makes WPF look up this type's own default style instead of the base Thumb
 * style.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Welratra.Controller.Desktop.Utilities
{
    public class ImageSliderThumb : Thumb
    {
        /// <summary>
        /// Registered read-only, so only code holding this key can write the value; everyone else
        /// reads it through IsPressedProperty.
        /// </summary>
        private static readonly DependencyPropertyKey IsPressedPropertyKey =
            DependencyProperty.RegisterReadOnly("IsPressed", typeof(bool), typeof(ImageSliderThumb), new UIPropertyMetadata(false));

        public static readonly DependencyProperty IsPressedProperty = IsPressedPropertyKey.DependencyProperty;

        /// <summary>
        /// Kept private, so other code reaches it through the IsRealKeyboardFocused wrapper; every
        /// value change invokes RealKeyboardFocusPropertyChanged.
        /// </summary>
        private static readonly DependencyProperty IsRealKeyboardFocusedProperty =
            DependencyProperty.Register("IsRealKeyboardFocused", typeof(bool), typeof(ImageSliderThumb), new UIPropertyMetadata(false, RealKeyboardFocusPropertyChanged));

        /// <summary>
        /// Shares ImageSlider's identifier instead of registering a new one. The default is null,
        /// and the Inherits flag lets the value flow down from an ancestor that sets it; the four
        /// properties below follow the same pattern.
        /// </summary>
        public static readonly DependencyProperty ThumbImageProperty =
            ImageSlider.ThumbImageProperty.AddOwner(typeof(ImageSliderThumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static readonly DependencyProperty ThumbDisabledImageProperty =
            ImageSlider.ThumbDisabledImageProperty.AddOwner(typeof(ImageSliderThumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static readonly DependencyProperty ThumbMouseOverImageProperty =
            ImageSlider.ThumbMouseOverImageProperty.AddOwner(typeof(ImageSliderThumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static readonly DependencyProperty ThumbPressedImageProperty =
            ImageSlider.ThumbPressedImageProperty.AddOwner(typeof(ImageSliderThumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static readonly DependencyProperty ThumbKeyboardFocusedImageProperty =
            ImageSlider.ThumbKeyboardFocusedImageProperty.AddOwner(typeof(ImageSliderThumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        static ImageSliderThumb()
        {
            // Without this override the thumb would keep the base Thumb default style key, and a
            // theme style keyed on ImageSliderThumb would not be applied automatically.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageSliderThumb), new FrameworkPropertyMetadata(typeof(ImageSliderThumb)));
        }

        /// <summary>
        /// This is the public way to change IsPressed, because that property's setter is private
        /// and needs the read-only key.
        /// </summary>
        public void SetPressedState(bool isPressed)
        {
            IsPressed = isPressed;
        }

        [Localizability(LocalizationCategory.Ignore)]
        public bool IsPressed
        { 
            get { return DependencyObjectExtensions.SafeGetValue<bool>(this, IsPressedProperty); }
            // Writing must go through the key: a SetValue call that passes IsPressedProperty on a
            // read-only property throws InvalidOperationException.
            private set { SetValue(IsPressedPropertyKey, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public bool IsRealKeyboardFocused
        {
            get { return DependencyObjectExtensions.SafeGetValue<bool>(this, IsRealKeyboardFocusedProperty); }
            set { SetValue(IsRealKeyboardFocusedProperty, value); }
        }

        private static void RealKeyboardFocusPropertyChanged(DependencyObject source,
            DependencyPropertyChangedEventArgs args)
        {
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbImage
        {
            // Returns null when neither this element nor an inheriting ancestor has supplied an
            // image, matching the registered default.
            get { return (ImageSource)GetValue(ThumbImageProperty); }
            set { SetValue(ThumbImageProperty, value);  } 
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbDisabledImage
        {
            get { return (ImageSource)GetValue(ThumbDisabledImageProperty); }
            set { SetValue(ThumbDisabledImageProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbMouseOverImage
        {
            get { return (ImageSource)GetValue(ThumbMouseOverImageProperty); }
            set { SetValue(ThumbMouseOverImageProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbPressedImage
        {
            get { return (ImageSource) GetValue(ThumbPressedImageProperty); }
            set { SetValue(ThumbPressedImageProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbKeyboardFocusedImage
        {
            get { return (ImageSource)GetValue(ThumbKeyboardFocusedImageProperty); }
            set { SetValue(ThumbKeyboardFocusedImageProperty, value); }
        }
    }
}
