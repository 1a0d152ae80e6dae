namespace Welratra.Controller.Desktop.Main
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;

    using Welratra.Controller.Desktop.SCLib;
    using Welratra.Controller.Desktop.Utilities;

    /// <summary>
    /// BusySkin is a special type of Control that can display a cancel UI, dim the screen, and block user input to the rest of the app.
    /// </summary>
    [TemplatePart(Name = BusySkin.transparentButtonTemplatePartName, Type = typeof(System.Windows.Controls.Button))]
    [TemplatePart(Name = BusySkin.cancelUITemplatePartName, Type = typeof(System.Windows.Controls.Grid))]
    [TemplatePart(Name = BusySkin.cancelUIVisibleBorderTemplatePartName, Type = typeof(System.Windows.Controls.Border))]
    [TemplatePart(Name = BusySkin.cancelUIInvisibleBorderTemplatePartName, Type = typeof(System.Windows.Controls.Border))]
    [TemplatePart(Name = BusySkin.cancelUISpinnerTemplatePartName, Type = typeof(Welratra.Controller.Desktop.Utilities.Spinner))]
    [TemplatePart(Name = BusySkin.cancelUIMessageTemplatePartName, Type = typeof(System.Windows.Controls.TextBlock))]
    [TemplatePart(Name = BusySkin.progressAndCancelGridTemplatePartName, Type = typeof(System.Windows.Controls.Grid))]
    [TemplatePart(Name = BusySkin.cancelButtonTemplatePartName, Type = typeof(System.Windows.Controls.Button))]
    public class BusySkin : Control
    {
        #region Fields
        #region Private
        private const string transparentButtonTemplatePartName = "PART_transparentButton";
        private const string cancelUITemplatePartName = "PART_cancelUI";
        private const string cancelUIVisibleBorderTemplatePartName = "PART_cancelUIVisibleBorder";
        private const string cancelUIInvisibleBorderTemplatePartName = "PART_cancelUIInvisibleBorder";
        private const string cancelUISpinnerTemplatePartName = "PART_cancelUISpinner";
        private const string cancelUIMessageTemplatePartName = "PART_cancelUIMessage";
        private const string progressAndCancelGridTemplatePartName = "PART_progressAndCancelGrid";
        private const string cancelButtonTemplatePartName = "PART_cancelButton";

        /// <summary>
        /// The spinner appears 2 s after blocking starts; the full UI follows 3 s after that.
        /// </summary>
        private DispatcherTimer cancelUISpinnerTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(2.0) };
        private DispatcherTimer cancelUIFullTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(3.0) };
        /// <summary>
        /// Dimming begins 1.8 s after blocking starts, so short operations never darken the screen.
        /// </summary>
        private DispatcherTimer dimmingTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1.8) };
        private Button transparentButton;
        private Grid cancelUI;
        private Border cancelUIVisibleBorder;
        private Border cancelUIInvisibleBorder;
        private Spinner cancelUISpinner;
        private TextBlock cancelUIMessage;
        private Grid progressAndCancelGrid;
        private Button cancelButton;
        private Storyboard currentCancelUIStoryboard;
        private CancelUIState cancelUIState;
        /// <summary>
        /// The element that had focus before an overlay button took it; cleared once focus is
        /// handed back.
        /// </summary>
        private IInputElement stoleFocusFrom;
        #endregion

        #region Fields That Should Be Properties (Suppress Warning About Badly-Named Variable)
        #pragma warning disable 414

        /// <summary>
        /// Identifies the IsBlocking dependency property.
        /// </summary>
        public static readonly DependencyProperty IsBlockingProperty = DependencyProperty.Register("IsBlocking", typeof(bool), typeof(BusySkin), new UIPropertyMetadata(false, OnIsBlockingChanged));

        /// <summary>
        /// Identifies the IsDimming dependency property key.
        /// </summary>
        private static readonly DependencyPropertyKey IsDimmingPropertyKey = DependencyProperty.RegisterReadOnly("IsDimming", typeof(bool), typeof(BusySkin), new UIPropertyMetadata(false));

        /// <summary>
        /// Identifies the IsDimming dependency property.
        /// </summary>
        public static readonly DependencyProperty IsDimmingProperty = BusySkin.IsDimmingPropertyKey.DependencyProperty;

        /// <summary>
        /// Identifies the CancelUIText dependency property.
        /// </summary>
        public static readonly DependencyProperty CancelUITextProperty = DependencyProperty.Register("CancelUIText", typeof(string), typeof(BusySkin), new UIPropertyMetadata(""));

        /// <summary>
        /// Identifies the CancelUIPercentComplete dependency property.
        /// </summary>
        public static readonly DependencyProperty CancelUIPercentCompleteProperty = DependencyProperty.Register("CancelUIPercentComplete", typeof(double), typeof(BusySkin), new UIPropertyMetadata(0.0));

        /// <summary>
        /// Identifies the IsCancelUIShowing dependency property key.
        /// </summary>
        private static readonly DependencyPropertyKey IsCancelUIShowingPropertyKey = DependencyProperty.RegisterReadOnly("IsCancelUIShowing", typeof(bool), typeof(BusySkin), new UIPropertyMetadata(false, OnIsCancelUIShowingChanged));

        /// <summary>
        /// Identifies the IsCancelUIShowing dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCancelUIShowingProperty = BusySkin.IsCancelUIShowingPropertyKey.DependencyProperty;

        /// <summary>
        /// Identifies the IsCancelUISpinnerOnly dependency property key.
        /// </summary>
        private static readonly DependencyPropertyKey IsCancelUISpinnerOnlyPropertyKey = DependencyProperty.RegisterReadOnly("IsCancelUISpinnerOnly", typeof(bool), typeof(BusySkin), new UIPropertyMetadata(false));

        /// <summary>
        /// Identifies the IsCancelUISpinnerOnly dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCancelUISpinnerOnlyProperty = BusySkin.IsCancelUISpinnerOnlyPropertyKey.DependencyProperty;

        /// <summary>
        /// Identifies the IsCancelUIIndeterminate dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCancelUIIndeterminateProperty = DependencyProperty.Register("IsCancelUIIndeterminate", typeof(bool), typeof(BusySkin), new UIPropertyMetadata(false));

        /// <summary>
        /// Identifies the ShowSpinnerOnly dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowSpinnerOnlyProperty = DependencyProperty.Register("ShowSpinnerOnly", typeof(bool), typeof(BusySkin), new UIPropertyMetadata(false));

        /// <summary>
        /// Identifies the IsModalDialogShowing dependency property.
        /// </summary>
        public static readonly DependencyProperty IsModalDialogShowingProperty = DependencyProperty.Register("IsModalDialogShowing", typeof(bool), typeof(BusySkin), new UIPropertyMetadata(false, OnIsModalDialogShowingChanged));

        #pragma warning restore 414
        #endregion
        #endregion
        
        #region Constructors
        /// <summary>
        /// Initializes static members of the <see cref="BusySkin"/> class.
        /// </summary>
        static BusySkin()
        {
            // Makes the control pick up the default style keyed to BusySkin, which supplies the
            // PART_ template elements.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(BusySkin), new FrameworkPropertyMetadata(typeof(BusySkin)));
        }
        #endregion
        
        #region Overrides
        /// <summary>
        /// Called when we're completely initialized.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Template parts are optional: each is looked up by name and left null when missing,
            // and every later use checks for null.
            base.OnApplyTemplate();

            this.transparentButton = this.Template.FindName(transparentButtonTemplatePartName, this) as Button;
            if (this.transparentButton != null)
            {
                // Visibility changes drive focus moves, so these handlers must be attached before
                // the button can become visible.
                this.transparentButton.IsVisibleChanged += new DependencyPropertyChangedEventHandler(this.transparentButton_IsVisibleChanged);
                this.transparentButton.PreviewKeyDown += new KeyEventHandler(this.transparentButton_PreviewKeyDown);
            }

            this.cancelUI = this.Template.FindName(cancelUITemplatePartName, this) as Grid;
            this.cancelUIVisibleBorder = this.Template.FindName(cancelUIVisibleBorderTemplatePartName, this) as Border;
            this.cancelUIInvisibleBorder = this.Template.FindName(cancelUIInvisibleBorderTemplatePartName, this) as Border;
            this.cancelUISpinner = this.Template.FindName(cancelUISpinnerTemplatePartName, this) as Spinner;
            this.cancelUIMessage = this.Template.FindName(cancelUIMessageTemplatePartName, this) as TextBlock;
            this.progressAndCancelGrid = this.Template.FindName(progressAndCancelGridTemplatePartName, this) as Grid;
            this.cancelButton = this.Template.FindName(cancelButtonTemplatePartName, this) as Button;

            if (this.cancelButton != null)
            {
                this.cancelButton.IsVisibleChanged += new DependencyPropertyChangedEventHandler(this.cancelButton_IsVisibleChanged);
                this.cancelButton.PreviewKeyDown += new KeyEventHandler(this.cancelButton_PreviewKeyDown);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Because this control must track keyboard focus (more than usual), our parent window must call this method when it has been activated.
        /// </summary>
        public void WindowActivated()
        {
            if (this.cancelButton != null && this.cancelButton.IsVisible)
            {
                this.cancelButton.Focus();
            }
            else if (this.transparentButton != null && this.transparentButton.IsVisible)
            {
                this.transparentButton.Focus();
            }
        }

        /// <summary>
        /// Gets whether or not this BusySkin consumes all key downs.
        /// </summary>
        /// <returns>True if this BusySkin consumes all key downs; otherwise, false.</returns>
        public bool ConsumesAllKeyDowns()
        {
            // True exactly while the transparent button is visible, which is the window where key
            // presses are kept from the app.
            return this.transparentButton != null && this.transparentButton.IsVisible;
        }

        /// <summary>
        /// Tab is swallowed on the Cancel button so focus cannot leave the overlay by tabbing.
        /// </summary>
        private void cancelButton_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                // The purpose of handling the Cancel button's Tab in this way is to ensure that if the Cancel button
                // is hidden or shown, the currently focused element can "handle the Tab" and react appropriately.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Tab on the transparent button moves focus to Cancel when it is visible and is always
        /// handled, so focus never tabs to the app behind the overlay.
        /// </summary>
        private void transparentButton_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                // The purpose of handling the transparent button's Tab in this way is to ensure that the Cancel button
                // (if visible) gets the focus instead.
                if (this.cancelButton != null && this.cancelButton.IsVisible)
                {
                    this.FocusIfWindowIsActive(this.cancelButton);
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// When Cancel appears it takes focus and remembers the previous owner; when it hides,
        /// focus returns to that owner.
        /// </summary>
        private void cancelButton_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null && this.cancelButton != null)
            {
                if ((bool)e.NewValue)
                {
                    this.StealFocusIfWindowIsActive(this.cancelButton);
                }
                else
                {
                    this.GiveFocusBackIfWindowIsActive(this.cancelButton);
                }
            }
        }

        /// <summary>
        /// Same steal and return of focus as for Cancel, for the full-screen transparent button
        /// that blocks input.
        /// </summary>
        private void transparentButton_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null && this.transparentButton != null)
            {
                if ((bool)e.NewValue)
                {
                    this.StealFocusIfWindowIsActive(this.transparentButton);
                }
                else
                {
                    this.GiveFocusBackIfWindowIsActive(this.transparentButton);
                }
            }
        }

        private void StealFocusIfWindowIsActive(UIElement elementToGiveFocusTo)
        {
            // The element focused before this call is recorded so GiveFocusBackIfWindowIsActive
            // can restore it later.
            this.stoleFocusFrom = this.FocusIfWindowIsActive(elementToGiveFocusTo);
        }

        /// <summary>
        /// Focus is returned only to an element that is still enabled, focusable and visible; the
        /// remembered element is cleared either way so it is never restored twice.
        /// </summary>
        private void GiveFocusBackIfWindowIsActive(UIElement elementRelinquishingFocus)
        {
            // We want to try and give focus back to the stoleFocusFrom element (if there is one)
            UIElement elementToTransferFocusTo = this.stoleFocusFrom as UIElement;
            if (elementToTransferFocusTo != null && elementToTransferFocusTo.IsEnabled && elementToTransferFocusTo.Focusable && elementToTransferFocusTo.IsVisible)
            {            
                this.FocusIfWindowIsActive(elementToTransferFocusTo);
            }
            
            // We want to forget about whatever we stole
            this.stoleFocusFrom = null;
        }

        /// <summary>
        /// Focuses the element only when it belongs to this control's window and that window is
        /// active, so an inactive window never grabs focus. Returns the element that was focused in
        /// the element's window beforehand, or null.
        /// </summary>
        private IInputElement FocusIfWindowIsActive(UIElement element)
        {
            // The window is found through the transparent button, so a template without that part
            // yields null here and nothing is ever focused.
            Window myWindow = Window.GetWindow(this.transparentButton);
            Window elementWindow = Window.GetWindow(element);

            // Get the currently focused element off the window
            IInputElement oldFocus = null;
            if (elementWindow != null)
            {
                oldFocus = FocusManager.GetFocusedElement(elementWindow);
            }

            if (myWindow != null && object.ReferenceEquals(elementWindow, myWindow) && myWindow.IsActive)
            {
                element.Focus();
            }

            return oldFocus;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets a value indicating whether this instance is blocking.
        /// </summary>
        /// <value><c>true</c> if this instance is blocking; otherwise, <c>false</c>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsBlocking
        {
            get
            {
                return this.SafeGetValue<bool>(BusySkin.IsBlockingProperty);
            }

            set
            {
                this.SetValue(BusySkin.IsBlockingProperty, value);
            }
        }        
        
        /// <summary>
        /// Gets a value indicating whether this instance is dimming.
        /// </summary>
        /// <value><c>true</c> if this instance is dimming; otherwise, <c>false</c>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsDimming
        {
            get
            {
                return this.SafeGetValue<bool>(BusySkin.IsDimmingProperty);
            }

            private set
            {
                this.SetValue(IsDimmingPropertyKey, value);
            }
        }        
        
        /// <summary>
        /// Gets or sets the text of the text block in the Cancel UI.
        /// </summary>
        [Localizability(LocalizationCategory.Text, Modifiability = Modifiability.Modifiable)]
        public string CancelUIText
        {
            get
            {
                return this.SafeGetValue<string>(BusySkin.CancelUITextProperty);
            }

            set
            {
                this.SetValue(BusySkin.CancelUITextProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the percent complete of the progress bar in the Cancel UI.
        /// </summary>
        /// <value>The Cancel UI percent complete.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public double CancelUIPercentComplete
        {
            get
            {
                return this.SafeGetValue<double>(BusySkin.CancelUIPercentCompleteProperty);
            }

            set
            {
                this.SetValue(BusySkin.CancelUIPercentCompleteProperty, value);
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the Cancel UI is showing or not.
        /// </summary>
        /// <value><c>true</c> if the Cancel UI is showing; otherwise, <c>false</c>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsCancelUIShowing
        {
            get
            {
                return this.SafeGetValue<bool>(BusySkin.IsCancelUIShowingProperty);
            }

            private set
            {
                this.SetValue(BusySkin.IsCancelUIShowingPropertyKey, value);
            }
        }
        
        private static void OnIsCancelUIShowingChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            BusySkin instance = o as BusySkin;
            if (instance != null)
            {
                MainWindow mainWindow = Application.Current.MainWindow as MainWindow;
                if (mainWindow != null)
                {
                    // The main menu is enabled only when no modal dialog, blocking, or cancel UI
                    // is present; the same formula runs in all three change callbacks.
                    mainWindow.mainMenu.IsEnabled = !instance.IsModalDialogShowing && !instance.IsBlocking && !instance.IsCancelUIShowing;
                }
            }
        }        
        
        /// <summary>
        /// Gets a value indicating whether this instance is displaying as spinner only.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsCancelUISpinnerOnly
        {
            get
            {
                return this.SafeGetValue<bool>(BusySkin.IsCancelUISpinnerOnlyProperty);
            }

            private set
            {
                this.SetValue(BusySkin.IsCancelUISpinnerOnlyPropertyKey, value);
            }
        }        
        
        /// <summary>
        /// Gets a value indicating whether the Cancel UI is in indeterminate mode.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsCancelUIIndeterminate
        {
            get
            {
                return this.SafeGetValue<bool>(BusySkin.IsCancelUIIndeterminateProperty);
            }
            
            set
            {
                this.SetValue(BusySkin.IsCancelUIIndeterminateProperty, value);
            }
        }        
        
        /// <summary>
        /// Gets or sets a value indicating whether to show spinner only.
        /// </summary>
        public bool ShowSpinnerOnly
        {
            get
            {
                return this.SafeGetValue<bool>(BusySkin.ShowSpinnerOnlyProperty);
            }

            set
            {
                this.SetValue(BusySkin.ShowSpinnerOnlyProperty, value);
            }
        }        
        
        /// <summary>
        /// Gets or sets a value indicating whether [is modal dialog showing].
        /// </summary>
        /// <value><c>true</c> if [is modal dialog showing]; otherwise, <c>false</c>.</value>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsModalDialogShowing
        {
            get
            {
                return this.SafeGetValue<bool>(BusySkin.IsModalDialogShowingProperty);
            }

            set
            {
                this.SetValue(BusySkin.IsModalDialogShowingProperty, value);
            }
        }
        #endregion
        
        #region Private Methods
        private static void OnIsBlockingChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            BusySkin instance = o as BusySkin;
            if (instance != null)
            {
                // A null new value is treated as false.
                instance.IsBlockingChanged(e.NewValue != null && (bool)e.NewValue);
                MainWindow mainWindow = Application.Current.MainWindow as MainWindow;
                if (mainWindow != null)
                {
                    mainWindow.mainMenu.IsEnabled = !instance.IsModalDialogShowing && !instance.IsBlocking && !instance.IsCancelUIShowing;
                }
            }
        }

        /// <summary>
        /// Starts or tears down the delayed sequence: after 2 s the spinner, after 3 s more the
        /// full message, and after 1.8 s dimming.
        /// </summary>
        private void IsBlockingChanged(bool isBlockingNewValue)
        {
            if (isBlockingNewValue)
            {
                // If blocking, start showing the UI portion
                //
                this.cancelUISpinnerTimer.Tick += new EventHandler(this.cancelUITimer_Tick);
                this.cancelUISpinnerTimer.Start();
                // Set before the spinner timer fires, so bindings see spinner-only mode for the
                // whole first stage.
                this.IsCancelUISpinnerOnly = true;

                // Start watching the timer that controls the dimming
                this.dimmingTimer.Tick += new EventHandler(this.dimmingTimer_Tick);
                this.dimmingTimer.Start();

                // Off to Invisible only records state; visible change waits for the spinner timer.
                this.TransitionCancelUIState(CancelUIState.Invisible);
            }
            else
            {
                // If no longer blocking, stop showing anything at all
                //
                if (this.cancelUISpinnerTimer.IsEnabled)
                {
                    this.cancelUISpinnerTimer.Tick -= new EventHandler(this.cancelUITimer_Tick);
                    this.cancelUISpinnerTimer.Stop();
                }

                if (this.cancelUIFullTimer.IsEnabled)
                {
                    this.cancelUIFullTimer.Tick -= new EventHandler(this.cancelUITimer_Tick);
                    this.cancelUIFullTimer.Stop();
                }

                // Make sure that our visible bool gets set back to false if we're not blocking
                this.IsCancelUIShowing = this.IsBlocking;

                this.TransitionCancelUIState(CancelUIState.Off);

                // Stop watching the timer that controls the dimming
                if (this.dimmingTimer.IsEnabled)
                {
                    this.dimmingTimer.Tick -= new EventHandler(this.dimmingTimer_Tick);
                    this.dimmingTimer.Stop();
                }

                // In the IsBlocking=False case, we want to yank away dimming immediately
                this.IsDimming = this.IsBlocking || this.IsModalDialogShowing;

                // Give back focus when we're not blocking
                //
                if (!this.IsBlocking && Listener.Singleton.FocusManager != null && Listener.Singleton.FocusManager.RequestingElement != null)
                {
                    this.FocusIfWindowIsActive(Listener.Singleton.FocusManager.RequestingElement);
                }
            }
        }

        /// <summary>
        /// Shared by both cancel UI timers; the sender tells which stage ended. Each timer is
        /// one-shot: it stops and unhooks itself on its first tick.
        /// </summary>
        private void cancelUITimer_Tick(object sender, EventArgs e)
        {
            if (object.ReferenceEquals(sender, this.cancelUISpinnerTimer))
            {
                this.cancelUISpinnerTimer.Tick -= new EventHandler(this.cancelUITimer_Tick);
                this.cancelUISpinnerTimer.Stop();

                // We want to start the second timer
                this.cancelUIFullTimer.Tick += new EventHandler(this.cancelUITimer_Tick);
                // The full UI comes 3 s after the spinner, which itself came 2 s after blocking
                // began, so 5 s in all.
                this.cancelUIFullTimer.Start();

                this.TransitionCancelUIState(CancelUIState.SpinnerOnly);
            }
            else if (object.ReferenceEquals(sender, this.cancelUIFullTimer))
            {
                this.cancelUIFullTimer.Tick -= new EventHandler(this.cancelUITimer_Tick);
                this.cancelUIFullTimer.Stop();

                // With ShowSpinnerOnly set the spinner stays as the final stage and
                // IsCancelUISpinnerOnly is left true.
                if (!this.ShowSpinnerOnly)
                {
                    // And show the full UI
                    //
                    this.IsCancelUISpinnerOnly = false;
                    if (this.IsCancelUIIndeterminate)
                    {
                        this.TransitionCancelUIState(CancelUIState.Indeterminate);
                    }
                    else
                    {
                        this.TransitionCancelUIState(CancelUIState.Progress);
                    }
                }
            }

            // We should always make sure our visible bool agrees that we're visible when we're done transitioning to visible
            this.IsCancelUIShowing = this.IsBlocking;
        }

        /// <summary>
        /// Allowed moves only: Off&lt;-&gt;Invisible, anything-&gt;Off, Invisible-&gt;SpinnerOnly,
        /// SpinnerOnly-&gt;Progress and SpinnerOnly-&gt;Indeterminate. Any other pair throws, so a
        /// second IsBlocking=true while already past Invisible (for example in SpinnerOnly) reaches
        /// the throw. The state field is updated only after a branch succeeds.
        /// </summary>
        private void TransitionCancelUIState(CancelUIState toState)
        {
            // Nothing to animate between Off and Invisible
            if (this.cancelUIState == CancelUIState.Off && toState == CancelUIState.Invisible)
            {
                this.cancelUIState = toState;
                return;
            }
            else if (this.cancelUIState == CancelUIState.Invisible && toState == CancelUIState.Off)
            {
                this.cancelUIState = toState;
                return;
            }

            if (toState == CancelUIState.Off)
            {
                // Hide the bits
                //
                if (this.cancelUISpinner != null)
                {
                    this.cancelUISpinner.IsBusy = false;
                    this.cancelUISpinner.Visibility = Visibility.Hidden;
                }

                if (this.cancelUIMessage != null)
                {
                    this.cancelUIMessage.Visibility = Visibility.Hidden;
                }

                if (this.progressAndCancelGrid != null)
                {
                    this.progressAndCancelGrid.Visibility = Visibility.Hidden;
                }

                // The running storyboard is stopped and unhooked first so its Completed handler
                // cannot later apply the visibility of the state being left.
                this.CancelAnyCurrentAnimations();
                if (this.cancelUIVisibleBorder != null)
                {
                    // Shrinking the visible border to zero height and width hides it; cancelUI
                    // itself is hidden only in the Completed handler once this 250 ms animation
                    // ends.
                    this.StartNewAnimation(0.0, 0.0, 0.0);
                }
            }
            else if (this.cancelUIState == CancelUIState.Invisible && toState == CancelUIState.SpinnerOnly)
            {
                // Make sure the bits are all visible
                //
                if (this.cancelUI != null)
                {
                    this.cancelUI.Visibility = Visibility.Visible;
                }

                if (this.cancelUIMessage != null)
                {
                    // Message and spinner stay collapsed during the grow animation; the Completed
                    // handler shows the spinner once the border has reached 80 by 110.
                    this.cancelUIMessage.Visibility = Visibility.Collapsed;
                }

                if (this.cancelUISpinner != null)
                {
                    this.cancelUISpinner.IsBusy = true;
                    this.cancelUISpinner.Visibility = Visibility.Collapsed;
                }

                // This call to update layout resets alignment
                if (this.cancelUI != null)
                {
                    // Layout is forced here so the collapsed children are measured before the
                    // border starts animating.
                    this.cancelUI.UpdateLayout();
                }

                // Animate the border
                //
                this.CancelAnyCurrentAnimations();
                if (this.cancelUIVisibleBorder != null)
                {
                    // Grows the border to 80 high by 110 wide and lifts it 15 units up, a box
                    // sized for the spinner alone.
                    this.StartNewAnimation(80.0, 110.0, -15.0);
                }
            }
            else if (this.cancelUIState == CancelUIState.SpinnerOnly && toState == CancelUIState.Progress)
            {
                // Make sure the bits are all visible
                //
                if (this.progressAndCancelGrid != null)
                {
                    // Collapsed, not Visible, while the border grows; the Completed handler
                    // switches it to Visible so the progress row appears only at full size.
                    this.progressAndCancelGrid.Visibility = Visibility.Collapsed;
                }

                if (this.cancelUISpinner != null)
                {
                    this.cancelUISpinner.IsBusy = false;
                    this.cancelUISpinner.Visibility = Visibility.Hidden;
                }

                // This call to update layout resets alignment
                if (this.cancelUI != null)
                {
                    // The invisible border holds the full-size layout; refreshing layout here lets
                    // its ActualHeight and ActualWidth reflect the uncollapsed message before they
                    // are read as animation targets below.
                    this.cancelUI.UpdateLayout();
                }

                // Animate the border
                //
                this.CancelAnyCurrentAnimations();
                if (this.cancelUIVisibleBorder != null && this.cancelUIInvisibleBorder != null && this.cancelUISpinner != null)
                {
                    // The visible border animates to the size measured from the invisible border,
                    // with no vertical offset, so the on-screen box matches the real content size.
                    this.StartNewAnimation(this.cancelUIInvisibleBorder.ActualHeight, this.cancelUIInvisibleBorder.ActualWidth, 0.0);
                }
            }
            else if (this.cancelUIState == CancelUIState.SpinnerOnly && toState == CancelUIState.Indeterminate)
            {
                // Animate the border
                //
                this.CancelAnyCurrentAnimations();
                if (this.cancelUIVisibleBorder != null && this.cancelUIInvisibleBorder != null)
                {
                    // Unlike the Progress path, the spinner is left running and the progress grid
                    // untouched; only the message is revealed on completion.
                    this.StartNewAnimation(this.cancelUIInvisibleBorder.ActualHeight, this.cancelUIInvisibleBorder.ActualWidth, 0.0);
                }
            }
            else
            {
                throw new InvalidOperationException();
            }

            this.cancelUIState = toState;
        }

        private void CancelAnyCurrentAnimations()
        {
            if (this.currentCancelUIStoryboard != null)
            {
                this.currentCancelUIStoryboard.Completed -= new EventHandler(this.currentCancelUIStoryboard_Completed);
                this.currentCancelUIStoryboard.Stop();
                this.currentCancelUIStoryboard = null;
            }
        }

        private void StartNewAnimation(double toHeight, double toWidth, double translateY)
        {
            // Animate the border
            //
            if (this.cancelUIVisibleBorder != null)
            {
                // One storyboard at a time is kept in currentCancelUIStoryboard so
                // CancelAnyCurrentAnimations can stop it before the next transition.
                this.currentCancelUIStoryboard = new Storyboard();

                // All three animations share 250 ms so height, width and offset finish together.
                Duration fastAnimationDuration = new Duration(new TimeSpan(0, 0, 0, 0, 250));

                // Height
                DoubleAnimation doubleAnimationH = new DoubleAnimation(toHeight, fastAnimationDuration);
                Storyboard.SetTarget(doubleAnimationH, this.cancelUIVisibleBorder);
                Storyboard.SetTargetProperty(doubleAnimationH, new PropertyPath(FrameworkElement.HeightProperty));
                this.currentCancelUIStoryboard.Children.Add(doubleAnimationH);

                // Width
                DoubleAnimation doubleAnimationW = new DoubleAnimation(toWidth, fastAnimationDuration);
                Storyboard.SetTarget(doubleAnimationW, this.cancelUIVisibleBorder);
                Storyboard.SetTargetProperty(doubleAnimationW, new PropertyPath(FrameworkElement.WidthProperty));
                this.currentCancelUIStoryboard.Children.Add(doubleAnimationW);

                // Translate
                this.cancelUIVisibleBorder.RenderTransform = new TranslateTransform();
                // Storyboard.SetTargetName resolves names in the scope passed to Begin, so the
                // transform is registered on the border under this name before
                // Begin(cancelUIVisibleBorder).
                if (this.cancelUIVisibleBorder.FindName("TranslateTransform") != null)
                {
                    this.cancelUIVisibleBorder.UnregisterName("TranslateTransform");
                }

                this.cancelUIVisibleBorder.RegisterName("TranslateTransform", this.cancelUIVisibleBorder.RenderTransform);
                DoubleAnimation doubleAnimationTY = new DoubleAnimation(translateY, fastAnimationDuration);
                Storyboard.SetTargetName(doubleAnimationTY, "TranslateTransform");
                Storyboard.SetTargetProperty(doubleAnimationTY, new PropertyPath(TranslateTransform.YProperty));
                this.currentCancelUIStoryboard.Children.Add(doubleAnimationTY);

                this.currentCancelUIStoryboard.Completed += new EventHandler(this.currentCancelUIStoryboard_Completed);
                this.currentCancelUIStoryboard.Begin(this.cancelUIVisibleBorder);
            }
        }

        /// <summary>
        /// Runs 250 ms after a transition and shows the parts that were collapsed while the border
        /// resized, according to the state recorded at the time the animation finished.
        /// </summary>
        private void currentCancelUIStoryboard_Completed(object sender, EventArgs e)
        {
            // So we unsubscribe once all work is done - this may be somewhat redundant unless the
            // animations as a whole are picked up if another one is started while another is going on
            this.currentCancelUIStoryboard.Completed -= new EventHandler(this.currentCancelUIStoryboard_Completed);
            this.currentCancelUIStoryboard = null;

            // Make sure the bits are all visible
            //
            switch (this.cancelUIState)
            {
                // cancelUI is hidden only after the shrink finishes, so the collapsing border
                // stays visible while it animates.
                case CancelUIState.Off:
                    if (this.cancelUI != null)
                    {
                        // Until this point cancelUI stays Visible after leaving the spinner or
                        // progress states, so this is what finally removes it.
                        this.cancelUI.Visibility = Visibility.Hidden;
                    }
                    break;

                case CancelUIState.SpinnerOnly:
                    if (this.cancelUISpinner != null)
                    {
                        this.cancelUISpinner.IsBusy = true;
                        this.cancelUISpinner.Visibility = Visibility.Visible;
                    }
                    break;

                case CancelUIState.Progress:
                    if (this.cancelUIMessage != null)
                    {
                        this.cancelUIMessage.Visibility = Visibility.Visible;
                    }

                    if (this.progressAndCancelGrid != null)
                    {
                        this.progressAndCancelGrid.Visibility = Visibility.Visible;
                    }

                    break;

                case CancelUIState.Indeterminate:
                    if (this.cancelUIMessage != null)
                    {
                        this.cancelUIMessage.Visibility = Visibility.Visible;
                    }

                    break;

                case CancelUIState.Invisible:
                default:
                    break;
            }
        }

        /// <summary>
        /// One-shot: 1.8 s after blocking starts, dimming is turned on if blocking or a modal
        /// dialog is still present.
        /// </summary>
        private void dimmingTimer_Tick(object sender, EventArgs e)
        {
            this.dimmingTimer.Tick -= new EventHandler(this.dimmingTimer_Tick);
            this.dimmingTimer.Stop();

            this.IsDimming = this.IsBlocking || this.IsModalDialogShowing;
        }
        
        private static void OnIsModalDialogShowingChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            BusySkin instance = o as BusySkin;
            if (instance != null)
            {
                instance.IsModalDialogShowingChanged(e.NewValue != null && (bool)e.NewValue);
                MainWindow mainWindow = Application.Current.MainWindow as MainWindow;
                if (mainWindow != null)
                {
                    mainWindow.mainMenu.IsEnabled = !instance.IsModalDialogShowing && !instance.IsBlocking && !instance.IsCancelUIShowing;
                }
            }
        }

        /// <summary>
        /// While blocking and after the 1.8 s dimming delay has elapsed, dimming stays on whatever
        /// the dialog does; otherwise it follows the dialog flag, so a dialog closing before the
        /// delay turns dimming off until the timer fires.
        /// </summary>
        private void IsModalDialogShowingChanged(bool isModalDialogShowingNewValue)
        {
            // Only actually dim if no one wants us to stop dimming
            this.IsDimming = this.IsBlocking && !this.dimmingTimer.IsEnabled ? true : isModalDialogShowingNewValue;
        }        
        #endregion
        
        #region Private Types
        /// <summary>
        /// Stages of the cancel UI; TransitionCancelUIState allows only certain moves between them.
        /// </summary>
        private enum CancelUIState
        {
            // Completely Off
            Off,
                
            // On, but made entirely transparent (in a state that can then be animated to either SpinnerOnly or Off)
            Invisible,
                    
            // Only the spinner is showing
            SpinnerOnly,
                    
            // We should be showing the "progress" or percentage bar
            Progress,
                    
            // We should be showing the "indeterminate" or spinning black bar
            Indeterminate
        }
        #endregion
    }
}
