using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Control that opens the <see cref="MenuButton.Menu"/> when the
    /// <see cref="MenuButton.Button"/> is clicked.
    /// </summary>
    public class MenuButton : Control
    {
        /// <summary>
        /// Static constructor.
        /// </summary>
        static MenuButton()
        {
            // Makes the control look up its default template under its own type rather than
            // Control's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MenuButton), new FrameworkPropertyMetadata(typeof(MenuButton)));
        }

        /// <summary>
        /// Event handler for the button being clicked.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">Event arguments.</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // A click while the menu is open, or while Menu is null, does nothing.
            if (this.Menu != null && !menuOpen)
            {
                // Placement and target are copied on every open, so changes made to Placement or
                // Button after the menu was assigned still take effect.
                this.Menu.Placement = this.Placement;
                this.Menu.PlacementTarget = this.Button;
                // Closed is attached only for this opening and removed again in Menu_Closed, so
                // each open adds exactly one handler. Without the removal, every later close would
                // run the handler once more per earlier click.
                this.Menu.Closed += this.Menu_Closed;
                // The flag is set only after IsOpen, so it is true only once the open request has
                // been made.
                this.Menu.IsOpen = true;
                this.menuOpen = true;
            }
        }

        /// <summary>
        /// Event handler for the menu being Closed.
        /// </summary>
        /// <param name="sender">The context menu.</param>
        /// <param name="e">Event arguments.</param>
        private void Menu_Closed(object sender, RoutedEventArgs e)
        {
            if (this.Menu != null)
            {
                // Removes the handler that Button_Click added. If Menu was swapped meanwhile,
                // OnMenuChanged has already detached it from the old menu.
                this.Menu.Closed -= Menu_Closed;
            }

            // Cleared even when Menu is null, so a later click can open a newly assigned menu.
            this.menuOpen = false;
        }

        #region DependencyProperty PlacementProperty

        /// <summary>
        /// See <see cref="MenuButton.Placement"/>.
        /// </summary>
        public static readonly DependencyProperty PlacementProperty =
            DependencyProperty.Register("Placement", typeof(PlacementMode), typeof(MenuButton), new UIPropertyMetadata(PlacementMode.Top));

        /// <summary>
        /// Gets or sets the placement mode of the open menu. Default is <see cref="PlacementMode.Top"/>.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public PlacementMode Placement
        {
            get { return this.SafeGetValue<PlacementMode>(PlacementProperty); }
            set { this.SetValue(PlacementProperty, value); }
        }

        #endregion

        #region DependencyProperty ButtonProperty

        /// <summary>
        /// See <see cref="MenuButton.Button"/>.
        /// </summary>
        public static readonly DependencyProperty ButtonProperty =
            DependencyProperty.Register("Button", typeof(Button), typeof(MenuButton), new UIPropertyMetadata(null, ButtonChanged));

        /// <summary>
        /// Gets or sets the Button to be clicked to open the menu. This should not be in the visual tree.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public Button Button
        {
            get { return this.SafeGetValue<Button>(ButtonProperty); }
            set { this.SetValue(ButtonProperty, value); }
        }

        /// <summary>
        /// Static method called when the <see cref="MenuButton.ButtonProperty"/> is changed.
        /// </summary>
        /// <param name="d">The Dependency Object.</param>
        /// <param name="e">Event arguments.</param>
        private static void ButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MenuButton obj = d as MenuButton;
            if (obj != null)
            {
                obj.OnButtonChanged(e.OldValue as Button, e.NewValue as Button);
            }
        }

        /// <summary>
        /// Virtual method to handle when the <see cref="MenuButton.ButtonProperty"/> is changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected virtual void OnButtonChanged(Button oldValue, Button newValue)
        {
            if (oldValue != null)
            {
                // Unhooks the old button so that clicks on it stop opening the menu.
                oldValue.Click -= this.Button_Click;
            }

            if (newValue != null)
            {
                newValue.Click += this.Button_Click;
                // Placement is set both here through ContextMenuService and directly on Menu when
                // it opens. Only the value in effect at that moment is copied in each place.
                ContextMenuService.SetPlacement(newValue, this.Placement);
                ContextMenuService.SetPlacementTarget(newValue, newValue);
            }
        }

        #endregion

        #region DependencyProperty MenuProperty

        /// <summary>
        /// See <see cref="MenuButton.Menu"/>.
        /// </summary>
        public static readonly DependencyProperty MenuProperty =
            DependencyProperty.Register("Menu", typeof(ContextMenu), typeof(MenuButton), new UIPropertyMetadata(null, MenuChanged));

        /// <summary>
        /// Gets or sets the menu to be opened when the button is clicked.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public ContextMenu Menu
        {
            get { return this.SafeGetValue<ContextMenu>(MenuProperty); }
            set { this.SetValue(MenuProperty, value); }
        }

        /// <summary>
        /// Static method called when the <see cref="MenuButton.MenuProperty"/> is changed.
        /// </summary>
        /// <param name="d">The Dependency Object.</param>
        /// <param name="e">Event arguments.</param>
        private static void MenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MenuButton obj = d as MenuButton;
            if (obj != null)
            {
                obj.OnMenuChanged(e.OldValue as ContextMenu, e.NewValue as ContextMenu);
            }
        }

        /// <summary>
        /// Virtual method to handle when the <see cref="MenuButton.MenuProperty"/> is changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected virtual void OnMenuChanged(ContextMenu oldValue, ContextMenu newValue)
        {
            // Replacing the menu forgets any open state. The new menu can then be opened on the
            // next click, even if the old one is still showing.
            this.menuOpen = false;

            if (oldValue != null)
            {
                // Detaches the handler from the old menu so that its closing can no longer clear
                // the flag for the new one.
                oldValue.Closed -= this.Menu_Closed;
            }

            if (newValue != null)
            {
                newValue.Placement = this.Placement;
                // Button may still be null here. The target is set again from Button on each
                // click.
                newValue.PlacementTarget = this.Button;
            }
        }

        /// <summary>
        /// Guards against opening the menu a second time while it is already showing. It is set
        /// when the click opens the menu, cleared by Menu_Closed, and reset whenever Menu is
        /// replaced.
        /// </summary>
        private bool menuOpen;

        #endregion
    }
}
