using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;


namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// This class is used to override the standard WPf slider thumb. The ImageSlider control uses this class as the style target
    /// for one of its slider parts and it is the lowest level in the visual tree. This class allows us to dynamically change the 
    /// image that is used for the ImageSlider thumb control vs. the standard WPF Slider ThumbStyles. The Image that is used
    /// is determined by the ImageSlider's set ThumbImage properties.
    /// </summary>
    public class ImageSliderThumb : Thumb
    {
        /// <summary>
        /// Points the default style key at this type, so a style keyed by ImageSliderThumb is
        /// picked up instead of the base Thumb style.
        /// </summary>
        static ImageSliderThumb()
        {
            // Override the Default Styling of ImageSilderThumb
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageSliderThumb), new FrameworkPropertyMetadata(typeof(ImageSliderThumb)));
        }

        /// <summary>
        /// Set the IsPressed property
        /// </summary>
        /// <param name="isPressed"></param>
        public void SetPressedState(bool isPressed)
        {
            // The setter of IsPressed is private, so this method is the only way outside code can
            // change the pressed state.
            IsPressed = isPressed;
        }

        #region IsPressed
        /// <summary>
        /// Read-only registration: only holders of this private key can set the value, so bindings
        /// and styles can read IsPressed but never write it.
        /// </summary>
        private static readonly DependencyPropertyKey IsPressedPropertyKey =
            DependencyProperty.RegisterReadOnly("IsPressed", typeof(bool), typeof(ImageSliderThumb), new UIPropertyMetadata(false));

        /// <summary>
        /// Identifies the IsPressed Dependency Property
        /// </summary>
        public static readonly DependencyProperty IsPressedProperty = IsPressedPropertyKey.DependencyProperty;

        /// <summary>
        /// Gets the IsPressed.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsPressed
        {
            get { return this.SafeGetValue<bool>(IsPressedProperty); }
            // Must set through the key; calling SetValue with IsPressedProperty on a read-only
            // property throws.
            private set { SetValue(IsPressedPropertyKey, value); }
        }
        #endregion

        /// <summary>
        /// The IsRealKeyboardFocused property is normally false so that the standard keyboard focus adorner is not
        /// shown on the thumb. This is done in generic.xaml when it sets the Thumb's Focusable property to false. If
        /// you want the thumb to show the keyboard focused state, set this property to true, the
        /// Thumb.Focusable property to true and call FocusManager.SetIsFocusScope(..., true) in code.
        /// </summary>
        private static readonly DependencyProperty IsRealKeyboardFocusedProperty =
            DependencyProperty.Register("IsRealKeyboardFocused", typeof(bool), typeof(ImageSliderThumb),
            new UIPropertyMetadata(false, RealKeyboardFocusPropertyChanged));

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ImageSlider"/> is real keyboard focused.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if real keyboard focused; otherwise, <c>false</c>.
        /// </value>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsRealKeyboardFocused
        {
            get
            {
                return this.SafeGetValue<bool>(IsRealKeyboardFocusedProperty);
            }
            set
            {
                // Stored separately from WPF's own keyboard focus, so it stays false unless set,
                // even when the thumb holds focus.
                SetValue(IsRealKeyboardFocusedProperty, value);
            }
        }

        /// <summary>
        /// Reals the keyboard focus property changed.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="args">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void RealKeyboardFocusPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            // Unfortunately this property must exist so our DP in ImageSlider will work...
        }

        #region ThumbImage
        /// <summary>
        /// Identifies the ThumbImage Dependency Property
        /// </summary>
        public static readonly DependencyProperty ThumbImageProperty = ImageSlider.ThumbImageProperty.AddOwner(typeof(ImageSliderThumb),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Gets or sets the ThumbImage.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbImage
        {
            // The image properties reuse ImageSlider's registrations through AddOwner and are
            // marked Inherits, so a value set higher in the tree can reach the thumb without a
            // binding. All default to null.
            get { return (ImageSource)GetValue(ThumbImageProperty); }
            set { SetValue(ThumbImageProperty, value); }
        }
        #endregion

        #region ThumbDisabledImage
        /// <summary>
        /// Identifies the ThumbDisabledImage Dependency Property
        /// </summary>
        public static readonly DependencyProperty ThumbDisabledImageProperty = ImageSlider.ThumbDisabledImageProperty.AddOwner(typeof(ImageSliderThumb),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Gets or sets the ThumbDisabledImage.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbDisabledImage
        {
            // Same inherited, null-by-default pattern as ThumbImage; no fallback to another image
            // is made here.
            get { return (ImageSource)GetValue(ThumbDisabledImageProperty); }
            set { SetValue(ThumbDisabledImageProperty, value); }
        }
        #endregion

        #region ThumbMouseOverImage
        /// <summary>
        /// Identifies the ThumbMouseOverImage Dependency Property
        /// </summary>
        public static readonly DependencyProperty ThumbMouseOverImageProperty = ImageSlider.ThumbMouseOverImageProperty.AddOwner(typeof(ImageSliderThumb),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Gets or sets the ThumbMouseOverImage.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbMouseOverImage
        {
            get { return (ImageSource)GetValue(ThumbMouseOverImageProperty); }
            set { SetValue(ThumbMouseOverImageProperty, value); }
        }
        #endregion

        #region ThumbPressedImage
        /// <summary>
        /// Identifies the ThumbPressedImage Dependency Property
        /// </summary>
        public static readonly DependencyProperty ThumbPressedImageProperty = ImageSlider.ThumbPressedImageProperty.AddOwner(typeof(ImageSliderThumb),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Gets or sets the ThumbPressedImage.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbPressedImage
        {
            // Changes only through inheritance or an explicit set; it is not linked to IsPressed
            // in this class.
            get { return (ImageSource)GetValue(ThumbPressedImageProperty); }
            set { SetValue(ThumbPressedImageProperty, value); }
        }
        #endregion

        #region ThumbKeyboardFocusedImage
        /// <summary>
        /// Identifies the ThumbKeyboardFocusedImage Dependency Property
        /// </summary>
        public static readonly DependencyProperty ThumbKeyboardFocusedImageProperty = ImageSlider.ThumbKeyboardFocusedImageProperty.AddOwner(typeof(ImageSliderThumb),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Gets or sets the ThumbKeyboardFocusedImage.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbKeyboardFocusedImage
        {
            get { return (ImageSource)GetValue(ThumbKeyboardFocusedImageProperty); }
            set { SetValue(ThumbKeyboardFocusedImageProperty, value); }
        }
        #endregion
    }
}
