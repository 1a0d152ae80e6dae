using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    ///   Represents an ImageSlider.
    /// </summary>
    public class ImageSlider : Slider
    {
        #region Fields (41)

        /// <summary>
        ///   Identifies the <see cref="EmptyLeftEndCapDisabledImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty EmptyLeftEndCapDisabledImageProperty =
            DependencyProperty.Register("EmptyLeftEndCapDisabledImage",
                                        typeof (ImageSource),
                                        typeof (ImageSlider),
                                        new UIPropertyMetadata(null));

        /// <summary>
        ///   Identifies the <see cref="EmptyLeftEndCapImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty EmptyLeftEndCapImageProperty =
            DependencyProperty.Register("EmptyLeftEndCapImage",
                                        typeof (ImageSource),
                                        typeof (ImageSlider),
                                        new UIPropertyMetadata(null));

        /// <summary>
        ///   Identifies the <see cref="EmptyRightEndCapDisabledImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty EmptyRightEndCapDisabledImageProperty =
            DependencyProperty.Register("EmptyRightEndCapDisabledImage",
                                        typeof (ImageSource),
                                        typeof (ImageSlider),
                                        new UIPropertyMetadata(null));

        /// <summary>
        ///   Identifies the <see cref="EmptyRightEndCapImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty EmptyRightEndCapImageProperty =
            DependencyProperty.Register("EmptyRightEndCapImage",
                                        typeof (ImageSource),
                                        typeof (ImageSlider),
                                        new UIPropertyMetadata(null));

        /// <summary>
        ///   Identifies the <see cref="EmptyTrackDisabledImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty EmptyTrackDisabledImageProperty =
            DependencyProperty.Register("EmptyTrackDisabledImage",
                                        typeof (ImageSource),
                                        typeof (ImageSlider),
                                        new UIPropertyMetadata(null));

        /// <summary>
        ///   Identifies the <see cref="EmptyTrackImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty EmptyTrackImageProperty =
            DependencyProperty.Register("EmptyTrackImage",
                                        typeof (ImageSource),
                                        typeof (ImageSlider),
                                        new UIPropertyMetadata(null));

        /// <summary>
        ///   Identifies the <see cref="FullLeftEndCapDisabledImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FullLeftEndCapDisabledImageProperty =
            DependencyProperty.Register("FullLeftEndCapDisabledImage",
                                        typeof (ImageSource),
                                        typeof (ImageSlider),
                                        new UIPropertyMetadata(null));

        /// <summary>
        ///   Identifies the <see cref="FullLeftEndCapImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FullLeftEndCapImageProperty =
            DependencyProperty.Register("FullLeftEndCapImage",
                                        typeof (ImageSource),
                                        typeof (ImageSlider),
                                        new UIPropertyMetadata(null));

        /// <summary>
        ///   Identifies the <see cref="FullRightEndCapDisabledImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FullRightEndCapDisabledImageProperty =
            DependencyProperty.Register("FullRightEndCapDisabledImage",
                                        typeof (ImageSource),
                                        typeof (ImageSlider),
                                        new UIPropertyMetadata(null));

        /// <summary>
        ///   Identifies the <see cref="FullRightEndCapImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FullRightEndCapImageProperty =
            DependencyProperty.Register("FullRightEndCapImage",
                                        typeof (ImageSource),
                                        typeof (ImageSlider),
                                        new UIPropertyMetadata(null));

        /// <summary>
        ///   Identifies the <see cref="FullTrackDisabledImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FullTrackDisabledImageProperty =
            DependencyProperty.Register("FullTrackDisabledImage",
                                        typeof (ImageSource),
                                        typeof (ImageSlider),
                                        new UIPropertyMetadata(null));

        /// <summary>
        ///   Identifies the <see cref="FullTrackImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FullTrackImageProperty = DependencyProperty.Register("FullTrackImage",
                                                                                                       typeof (ImageSource),
                                                                                                       typeof (
                                                                                                           ImageSlider),
                                                                                                       new UIPropertyMetadata
                                                                                                           (null));

        /// <summary>
        ///   Identifies the <see cref="IsThumbHidden"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsThumbHiddenProperty = DependencyProperty.Register("IsThumbHidden",
                                                                                                      typeof (bool),
                                                                                                      typeof (ImageSlider)
                                                                                                      ,
                                                                                                      new UIPropertyMetadata
                                                                                                          (false));

        /// <summary>
        ///   Identifies the <see cref="IsValueMaximum"/> dependency property key.
        /// </summary>
        private static readonly DependencyPropertyKey IsValueMaximumPropertyKey =
            DependencyProperty.RegisterReadOnly("IsValueMaximum",
                                                typeof (bool),
                                                typeof (ImageSlider),
                                                new UIPropertyMetadata(false));

        /// <summary>
        ///   Identifies the <see cref="IsValueMaximum"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsValueMaximumProperty = IsValueMaximumPropertyKey.DependencyProperty;

        /// <summary>
        ///   Identifies the <see cref="IsValueMinimum"/> dependency property key.
        /// </summary>
        private static readonly DependencyPropertyKey IsValueMinimumPropertyKey =
            DependencyProperty.RegisterReadOnly("IsValueMinimum",
                                                typeof (bool),
                                                typeof (ImageSlider),
                                                new UIPropertyMetadata(false));

        /// <summary>
        ///   Identifies the <see cref="IsValueMinimum"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsValueMinimumProperty = IsValueMinimumPropertyKey.DependencyProperty;

        /// <summary>
        ///   Identifies the <see cref="ThumbDisabledImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ThumbDisabledImageProperty =
            DependencyProperty.RegisterAttached("ThumbDisabledImage",
                                                typeof (ImageSource),
                                                typeof (ImageSlider),
                                                new FrameworkPropertyMetadata(null,
                                                                              FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        ///   Identifies the <see cref="ThumbImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ThumbImageProperty = DependencyProperty.RegisterAttached("ThumbImage",
                                                                                                           typeof (
                                                                                                               ImageSource),
                                                                                                           typeof (
                                                                                                               ImageSlider)
                                                                                                           ,
                                                                                                           new FrameworkPropertyMetadata
                                                                                                               (
                                                                                                               null,
                                                                                                               FrameworkPropertyMetadataOptions
                                                                                                                   .
                                                                                                                   Inherits));

        /// <summary>
        ///   Identifies the <see cref="ThumbKeyboardFocusedImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ThumbKeyboardFocusedImageProperty =
            DependencyProperty.RegisterAttached("ThumbKeyboardFocusedImage",
                                                typeof (ImageSource),
                                                typeof (ImageSlider),
                                                new FrameworkPropertyMetadata(null,
                                                                              FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        ///   Identifies the <see cref="ThumbMouseOverImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ThumbMouseOverImageProperty =
            DependencyProperty.RegisterAttached("ThumbMouseOverImage",
                                                typeof (ImageSource),
                                                typeof (ImageSlider),
                                                new FrameworkPropertyMetadata(null,
                                                                              FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        ///   Identifies the <see cref="ThumbPressedImage"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ThumbPressedImageProperty = DependencyProperty.RegisterAttached(
            "ThumbPressedImage", typeof (ImageSource), typeof (ImageSlider),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        ///   Initializes static members of the <see cref="ImageSlider"/> type.
        /// </summary>
        static ImageSlider()
        {
            // Without this override the control would keep Slider's default style, whose template
            // may not contain the images or the ImageSliderThumb this class looks for.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (ImageSlider),
                                                     new FrameworkPropertyMetadata(typeof (ImageSlider)));
        }

        #endregion Constructors

        #region Properties (12)

        /// <summary>
        ///   Gets or sets the <see cref="ImageSliderThumb"/>.
        /// </summary>
        /// <value>The <see cref="System.Windows.Controls.Primitives.Thumb"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSliderThumb Thumb
        {
            // This returns the thumb found at the last template application, or null before any
            // template has been applied.
            get { return thumb; }
            // A value assigned here is overwritten the next time OnApplyTemplate finds a
            // PART_Track.
            set { thumb = value; }
        }

        /// <summary>
        /// Starting at int.MaxValue guarantees that the first wheel event replaces this with its
        /// own magnitude.
        /// </summary>
        private int mouseWheelMinimumObservedDelta = int.MaxValue;
        private ImageSliderThumb thumb;
        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for left endcap when the slider is empty.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource EmptyLeftEndCapImage
        {
            // The empty-track images all default to null. When the slider is disabled, the
            // template decides between these and the disabled variants.
            get { return this.SafeGetValue<ImageSource>(EmptyLeftEndCapImageProperty); }
            set { SetValue(EmptyLeftEndCapImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for left endcap when the slider is empty and disabled.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource EmptyLeftEndCapDisabledImage
        {
            get { return this.SafeGetValue<ImageSource>(EmptyLeftEndCapDisabledImageProperty); }
            set { SetValue(EmptyLeftEndCapDisabledImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for empty track image.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource EmptyTrackImage
        {
            get { return this.SafeGetValue<ImageSource>(EmptyTrackImageProperty); }
            set { SetValue(EmptyTrackImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for empty track image when the slider is disabled.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource EmptyTrackDisabledImage
        {
            get { return this.SafeGetValue<ImageSource>(EmptyTrackDisabledImageProperty); }
            set { SetValue(EmptyTrackDisabledImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for empty right endcap image.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource EmptyRightEndCapImage
        {
            get { return this.SafeGetValue<ImageSource>(EmptyRightEndCapImageProperty); }
            set { SetValue(EmptyRightEndCapImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for empty right endcap image when the slider is disabled.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource EmptyRightEndCapDisabledImage
        {
            get { return this.SafeGetValue<ImageSource>(EmptyRightEndCapDisabledImageProperty); }
            set { SetValue(EmptyRightEndCapDisabledImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for left endcap image when the slider is full.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource FullLeftEndCapImage
        {
            // The full-track images default to null like the empty ones.
            get { return this.SafeGetValue<ImageSource>(FullLeftEndCapImageProperty); }
            set { SetValue(FullLeftEndCapImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for left endcap image when the slider is full and the slider is disabled.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource FullLeftEndCapDisabledImage
        {
            get { return this.SafeGetValue<ImageSource>(FullLeftEndCapDisabledImageProperty); }
            set { SetValue(FullLeftEndCapDisabledImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for full track image.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource FullTrackImage
        {
            get { return this.SafeGetValue<ImageSource>(FullTrackImageProperty); }
            set { SetValue(FullTrackImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for full track image when the slider is disabled.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource FullTrackDisabledImage
        {
            get { return this.SafeGetValue<ImageSource>(FullTrackDisabledImageProperty); }
            set { SetValue(FullTrackDisabledImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for full right endcap image.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource FullRightEndCapImage
        {
            get { return this.SafeGetValue<ImageSource>(FullRightEndCapImageProperty); }
            set { SetValue(FullRightEndCapImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for full right endcap image when the slider is disabled.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource FullRightEndCapDisabledImage
        {
            get { return this.SafeGetValue<ImageSource>(FullRightEndCapDisabledImageProperty); }
            set { SetValue(FullRightEndCapDisabledImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for the thumb image.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbImage
        {
            // The thumb properties are registered as inheriting, so a value set on the slider
            // flows down the element tree to elements in its template, such as the thumb, unless
            // something closer sets its own value.
            get { return this.SafeGetValue<ImageSource>(ThumbImageProperty); }
            set { SetValue(ThumbImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for the thumb image when the control is disabled.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbDisabledImage
        {
            // This value inherits into the template like the other thumb images. It is null unless
            // it has been set.
            get { return this.SafeGetValue<ImageSource>(ThumbDisabledImageProperty); }
            set { SetValue(ThumbDisabledImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for the thumb image when the mouse is over it.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbMouseOverImage
        {
            // This inherits down to the thumb. It is null when not set, so any fallback image is
            // up to the template.
            get { return this.SafeGetValue<ImageSource>(ThumbMouseOverImageProperty); }
            set { SetValue(ThumbMouseOverImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="Brush"/> for the thumb image when it's pressed.
        /// </summary>
        /// <value>The <see cref="Brush"/> <see cref="Image"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbPressedImage
        {
            // The thumb shows this while SetPressedState(true) is in effect, that is, between the
            // start and the completion of a drag.
            get { return this.SafeGetValue<ImageSource>(ThumbPressedImageProperty); }
            set { SetValue(ThumbPressedImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets the <see cref="ImageSource"/> for the thumb image when it's focused.
        /// </summary>
        /// <value>The <see cref="ImageSource"/>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public ImageSource ThumbKeyboardFocusedImage
        {
            // This inherits into the template like the other thumb images.
            get { return this.SafeGetValue<ImageSource>(ThumbKeyboardFocusedImageProperty); }
            set { SetValue(ThumbKeyboardFocusedImageProperty, value); }
        }

        /// <summary>
        ///   Gets or sets a value indicating whether the thumb image is hidden.
        /// </summary>
        /// <value>Whether the thumb image is hidden.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsThumbHidden
        {
            // The default is false, so the thumb is shown unless this is set.
            get { return this.SafeGetValue<bool>(IsThumbHiddenProperty); }
            set { SetValue(IsThumbHiddenProperty, value); }
        }

        /// <summary>
        ///   Gets a value indicating whether the value of the <see cref="Slider"/> is at its maximum value.
        /// </summary>
        /// <value>Whether the value of the <see cref="Slider"/> is at its maximum value.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsValueMaximum
        {
            // This is read-only to callers. It is written only through the private key in the
            // value, minimum and maximum handlers.
            get { return this.SafeGetValue<bool>(IsValueMaximumProperty); }
            private set { SetValue(IsValueMaximumPropertyKey, value); }
        }

        /// <summary>
        ///   Gets a value indicating whether the value of the <see cref="Slider"/> is at its minimum value.
        /// </summary>
        /// <value>Whether the value of the <see cref="Slider"/> is at its minimum value.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsValueMinimum
        {
            // This is read-only to callers and follows the exact equality of Value and Minimum.
            get { return this.SafeGetValue<bool>(IsValueMinimumProperty); }
            private set { SetValue(IsValueMinimumPropertyKey, value); }
        }

        #endregion Properties

        #region Events (5)

        /// <summary>
        ///   Occurs when the thumb has gotten focus and started to drag.
        /// </summary>
        public event DragStartedEventHandler ThumbDragStarted;

        /// <summary>
        ///   Occurs when the user has dragged the thumb.
        /// </summary>
        public event DragDeltaEventHandler ThumbDragDelta;

        /// <summary>
        ///   Occurs at the end of the thumb drag operation.
        /// </summary>
        public event DragCompletedEventHandler ThumbDragCompleted;

        /// <summary>
        ///   Occurs when the user has pressed the repeat button.
        /// </summary>
        public event EventHandler RepeatButtonPressStarted;

        /// <summary>
        ///   Occurs when the user has released the repeat button.
        /// </summary>
        public event EventHandler RepeatButtonPressComplete;

        /// <summary>
        ///   Occurs when the user has dragged the mouse cursor off of the repeat button and released it.
        /// </summary>
        public event EventHandler RepeatButtonPressCanceled;

        #endregion Events

        #region Methods (8)

        /// <summary>
        ///   Applies the template and hooks up the repeat buttons and the thumb of the track.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template must contain a Track named PART_Track. If the part is absent or is of
            // another type, no repeat-button events are raised and thumb keeps whatever value it
            // held before.
            var track = Template.FindName("PART_Track", this) as Track;
            if (track != null)
            {
                // Both repeat buttons of the track are expected to exist. The same handlers serve
                // both buttons, so subscribers cannot tell from the event which direction was
                // pressed.
                track.IncreaseRepeatButton.PreviewMouseDown += RepeatButton_PreviewMouseDown;
                track.DecreaseRepeatButton.PreviewMouseDown += RepeatButton_PreviewMouseDown;
                track.IncreaseRepeatButton.PreviewMouseUp += RepeatButton_PreviewMouseUp;
                track.DecreaseRepeatButton.PreviewMouseUp += RepeatButton_PreviewMouseUp;
                // thumb becomes null when the template's thumb is not an ImageSliderThumb. Every
                // use of the field therefore checks for null.
                thumb = track.Thumb as ImageSliderThumb;
            }
        }

        /// <summary>
        ///   Raises the <see cref="Thumb.DragCompleted"/> event.
        /// </summary>
        /// <param name = "e">Event data for the event.</param>
        protected override void OnThumbDragCompleted(DragCompletedEventArgs e)
        {
            if (thumb != null)
            {
                // The pressed state is cleared before the base call and before ThumbDragCompleted
                // is raised, so handlers see the thumb already released.
                thumb.SetPressedState(false);
            }

            // The public event is raised after the base Slider logic, so Value already reflects
            // the finished drag when subscribers receive it.
            base.OnThumbDragCompleted(e);

            if (ThumbDragCompleted != null)
            {
                ThumbDragCompleted(this, e);
            }
        }

        /// <summary>
        ///   Raises the <see cref="Thumb.DragDelta"/> event.
        /// </summary>
        /// <param name = "e">Event data for the event.</param>
        protected override void OnThumbDragDelta(DragDeltaEventArgs e)
        {
            // Raised after the base logic, so subscribers see the Value produced by this delta.
            base.OnThumbDragDelta(e);

            if (ThumbDragDelta != null)
            {
                ThumbDragDelta(this, e);
            }
        }

        /// <summary>
        ///   Raises the <see cref="Thumb.DragStarted"/> event.
        /// </summary>
        /// <param name = "e">Event data for the event.</param>
        protected override void OnThumbDragStarted(DragStartedEventArgs e)
        {
            if (thumb != null)
            {
                // The pressed state is set before the base call and the public event, so the thumb
                // already shows its pressed image when subscribers run.
                thumb.SetPressedState(true);
            }

            // Raised after the base logic and after the pressed state is set, so subscribers see
            // both.
            base.OnThumbDragStarted(e);

            if (ThumbDragStarted != null)
            {
                ThumbDragStarted(this, e);
            }
        }

        /// <summary>
        ///   Raises the <see cref="Slider.ValueChanged"/> event.
        /// </summary>
        /// <param name = "oldValue">Old value.</param>
        /// <param name = "newValue">New value.</param>
        protected override void OnValueChanged(double oldValue, double newValue)
        {
            base.OnValueChanged(oldValue, newValue);
            // object.Equals on two boxed doubles is an exact comparison, so the flag is set only
            // when the value equals the bound exactly. A value of 0.9999999 against a Maximum of 1
            // leaves IsValueMaximum false. Both flags are recomputed on every value change.
            IsValueMaximum = object.Equals(newValue, Maximum);
            IsValueMinimum = object.Equals(newValue, Minimum);
        }

        /// <summary>
        ///   Raises the <see cref="RangeBase.Maximum"/> event.
        /// </summary>
        /// <param name = "oldMaximum">Old maximum.</param>
        /// <param name = "newMaximum">New maximum.</param>
        protected override void OnMaximumChanged(double oldMaximum, double newMaximum)
        {
            base.OnMaximumChanged(oldMaximum, newMaximum);
            // Only the maximum flag is recomputed here. IsValueMinimum is left as it was unless a
            // value change or a minimum change updates it.
            IsValueMaximum = object.Equals(Value, newMaximum);
        }

        /// <summary>
        ///   Raises the <see cref="RangeBase.Minimum"/> event.
        /// </summary>
        /// <param name = "oldMinimum">Old minimum.</param>
        /// <param name = "newMinimum">New minimum.</param>
        protected override void OnMinimumChanged(double oldMinimum, double newMinimum)
        {
            base.OnMinimumChanged(oldMinimum, newMinimum);
            // Only the minimum flag is recomputed here, comparing the current Value exactly
            // against the new bound.
            IsValueMinimum = object.Equals(Value, newMinimum);
        }

        /// <summary>
        /// Handles the PreviewMouseDown event of the RepeatButton controls.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void RepeatButton_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (this.RepeatButtonPressStarted != null)
            {
                // Raised on any mouse button going down over either repeat button. The event
                // carries no data, and mouse-up is reported separately as complete or canceled.
                this.RepeatButtonPressStarted(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handles the PreviewMouseUp event of the RepeatButton controls.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void RepeatButton_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            var repeatButton = sender as RepeatButton;
            // Only RepeatButton senders are handled. Any other sender raises neither event.
            if (repeatButton != null)
            {
                // complete
                if (repeatButton.IsPressed)
                {
                    if (this.RepeatButtonPressComplete != null)
                    {
                        this.RepeatButtonPressComplete(this, EventArgs.Empty);
                    }
                }
                    // canceled
                else
                {
                    if (this.RepeatButtonPressCanceled != null)
                    {
                        this.RepeatButtonPressCanceled(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.UIElement.MouseWheel"/> attached event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Input.MouseWheelEventArgs"/> that contains event data. This event data reports details about the mouse wheel event.</param>
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            // The base handling runs first, and this override then adjusts Value itself on every
            // wheel event. Handled is not checked, so the adjustment happens even when something
            // earlier in the route has already marked the event.
            base.OnMouseWheel(e);

            // When our default mouse wheel mode is turned on that means
            // a user has ran into a device that doesnt send the WHEEL_DELTA
            // amount when the user performs a scroll.  To get around this
            // we look for anything over int.MinValue to have passed the
            // scroll threshold.

            if (e.Delta > int.MinValue)
            {
                // Capture this number in a local.  This prevents abormal behavior when the user
                // suddenly changes scrolling directions even after having one device type established.
                var currentMouseMinimumDelta = mouseWheelMinimumObservedDelta;
                // The smallest nonzero magnitude seen so far is taken as the size of one notch.
                // Because the field starts at int.MaxValue, the first event always sets it to its
                // own magnitude and therefore moves exactly one SmallChange. For example, a first
                // delta of 120 sets the notch to 120, and a later touchpad delta of 30 lowers it
                // to 30 for the rest of the control's life.
                mouseWheelMinimumObservedDelta = Math.Min(mouseWheelMinimumObservedDelta,
                                                                     Math.Abs(e.Delta));

                // Mouse minimum observed delta can overflow if the user has ran into a device (say like
                // a touchpad) that doesnt properly satisfy the WHEEL_DELTA threshold with around 0 to
                // 9 wheel events.  In this case we will ignore the first amount and then track the min
                // off of the second round going forward.

                if (mouseWheelMinimumObservedDelta == 0)
                {
                    // A zero delta would make the notch size zero and the next line would then
                    // divide by zero. Restoring the value captured before Math.Min keeps the notch
                    // nonzero. On the very first event that value is int.MaxValue, so a zero delta
                    // produces 0 / int.MaxValue = 0 steps.
                    mouseWheelMinimumObservedDelta = currentMouseMinimumDelta;
                }

                // This is integer division, truncating toward zero, and the sign of Delta gives
                // the direction. With a notch of 120, a delta of -240 gives -2 steps. With a notch
                // of 30, a delta of 50 gives 1 step, so partial notches are dropped rather than
                // carried over to the next event.
                var numberOfObservedMinimums = e.Delta / mouseWheelMinimumObservedDelta;
                // Each whole notch moves the value by one SmallChange. For example, with Value 10,
                // SmallChange 2 and 3 notches, newValue is 16.
                var newValue = Value + (SmallChange * numberOfObservedMinimums);

                // The result is clamped to [Minimum, Maximum] before assignment, so that a large
                // delta lands exactly on an end. Landing exactly on an end lets OnValueChanged set
                // IsValueMinimum or IsValueMaximum, because those flags use exact equality.
                if (newValue < Minimum)
                {
                    Value = Minimum;
                }
                else if (newValue > Maximum)
                {
                    Value = Maximum;
                }
                else
                {
                    Value = newValue;
                }
            }
        }

        #endregion Methods
    }
}
