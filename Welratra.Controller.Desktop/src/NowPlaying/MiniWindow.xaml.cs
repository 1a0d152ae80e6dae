/*
 * Hosts the mini panel as a standalone window that restores its size mode and placement from
 * settings when its handle is created and saves them when closing. On load it copies the main
 * window's keyboard shortcuts. Key presses are then either swallowed while the busy overlay claims
 * input, or mapped to a shortcut function whose routed command runs directly. Play, mute and skip
 * commands go to CommandSwitchboard, while info commands go to the main window recorded when the
 * owner link is dropped. The HasOwner property reattaches or detaches that owner, and reattaching
 * works only after UnsetOwner has recorded a main window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.Logging;
using System.Diagnostics.CodeAnalysis;
using Welratra.Controller.Desktop.Utilities;
using System.Configuration;
using System.ComponentModel;

namespace Welratra.Controller.Desktop.NowPlaying
{
    /// <summary>
    /// Interaction logic for MiniWindow.xaml
    /// </summary>
    public partial class MiniWindow : Window
    {
        /// <summary>
        /// Set only by UnsetOwner, and it keeps its value after Owner is cleared so SetOwner can
        /// restore the link; while it is null, the info handlers and SetOwner do nothing.
        /// </summary>
        MainWindow mainWindow;

        public MiniWindow()
        {
            this.InitializeComponent();

            // Any left press on the panel drags the window, and a double-click may instead toggle
            // the size, see panel_MouseDoubleClick.
            this.panel.MouseLeftButtonDown += new MouseButtonEventHandler(this.panel_MouseLeftButtonDown);
            this.panel.MouseDoubleClick += new MouseButtonEventHandler(this.panel_MouseDoubleClick);
            this.Loaded += new RoutedEventHandler(this.MiniWindow_Loaded);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Busy may never have been assigned, so the latest modal dialog is only brought
            // forward when a busy view model exists.
            this.panel.busySkin.WindowActivated();

            if (this.panel.Busy != null)
                this.panel.Busy.ActivateLatestModalDialog();

        }

        private void MiniWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= new RoutedEventHandler(MiniWindow_Loaded);


            // Shortcuts registered for the MainWindow region type are reused, so the mini window
            // answers to the same key combinations as the main window.
            ICollection<InputBinding> inputBindings = KeyboardShortcutManager.GetBindingsForRegionType(typeof(MainWindow));

            foreach (InputBinding binding in inputBindings)
            {
                this.InputBindings.Add(binding);
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // While the overlay consumes keys, every key is marked handled except the System key,
            // Tab and unmodified Space, Return or Enter; those stay unhandled and keep routing to
            // the focused control, so Ctrl+Space is swallowed while plain Space passes.
            if (this.panel.busySkin.ConsumesAllKeyDowns())
            {
                if ((e.Key != Key.System) &&
                    !((Keyboard.Modifiers == ModifierKeys.None) && (e.Key == Key.Space)) &&
                    !((Keyboard.Modifiers == ModifierKeys.None) && (e.Key == Key.Return)) &&
                    !((Keyboard.Modifiers == ModifierKeys.None) && (e.Key == Key.Enter)) &&
                    (e.Key != Key.Tab))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (KeyboardShortcutManager.IsNonModifier(e.Key))
            {
                KeyGesture keyGesture = null;

                try
                {
                    // KeyGesture throws NotSupportedException for combinations it cannot
                    // represent, such as a letter with no modifier; the exception leaves
                    // keyGesture null and the key goes to the base handler.
                    keyGesture = new KeyGesture(e.Key, e.KeyboardDevice.Modifiers);
                }
                catch (NotSupportedException)
                {
                }

                if (keyGesture != null)
                {
                    KeyboardShortcutFunction function = KeyboardShortcutManager.GetFunctionForKeyInfo(keyGesture);

                    // Only a known function whose gesture is marked swallowed runs here. Handled
                    // is set before the command lookup, so the key stops routing even when no
                    // command exists or it cannot execute.
                    if ((function != KeyboardShortcutFunction.UnknownFunction)
                        && KeyboardShortcutManager.IsSwallowed(keyGesture))
                    {
                        e.Handled = true;
                        RoutedCommand routedCommand = KeyboardShortcutManager.GetCommandForFunction(function);

                        if (routedCommand != null)
                        {
                            // Passing this window as the target starts command routing here, so
                            // the command bindings reached from this window decide whether it
                            // runs.
                            if (routedCommand.CanExecute(null, this))
                            {
                                routedCommand.Execute(null, this);
                            }
                        }

                        return;
                    }
                    else
                    {
                        base.OnPreviewKeyDown(e);
                        return;
                    }
                }
                else
                {
                    base.OnPreviewKeyDown(e);
                    return;
                }
            }
            else
            {
                base.OnPreviewKeyDown(e);
            }
        }

        private void panel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        /// <summary>
        /// Runs once the window handle exists. The three listed exception kinds are only logged,
        /// leaving the default size and placement; if reading the size setting fails, the placement
        /// is not loaded either.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            try
            {
                // Detaching first also records the owning MainWindow in the field, which SetOwner
                // and the info handlers later depend on.
                this.UnsetOwner();

                this.panel.IsLargeSize = Properties.SafeWelratraSettings.MiniWindowIsLarge;
                WindowStateHelperExtensions.LoadWindowPlacement(this, Properties.SafeWelratraSettings.MiniWindowPlacement);
            }
            catch (WindowStateHelperException)
            {
                LogManager.Logger.LogInformation("Unable to load or create the mini window placement state.");
            }
            catch (NotSupportedException)
            {
                LogManager.Logger.LogInformation("Unable to load or create the mini window placement state.");
            }
            catch (ConfigurationErrorsException)
            {
                LogManager.Logger.LogInformation("Unable to load or create the mini window placement state.");
            }
        }

        /// <summary>
        /// The finally block makes base.OnClosing, which raises the Closing event, run even if an
        /// exception outside the three caught kinds escapes the save.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                try
                {
                    // The size flag is stored before the placement, so a placement failure still
                    // keeps it.
                    Properties.SafeWelratraSettings.MiniWindowIsLarge = this.panel.IsLargeSize;

                    string placement = WindowStateHelperExtensions.PersistWindowPlacement(this);
                    // A null or empty placement string leaves the previously stored placement in
                    // place.
                    if (!string.IsNullOrEmpty(placement))
                    {
                        Properties.SafeWelratraSettings.MiniWindowPlacement = placement;
                    }
                }
                catch (WindowStateHelperException)
                {
                    LogManager.Logger.LogInformation("Unable to save the mini window placement state.");
                }
                catch (NotSupportedException)
                {
                    LogManager.Logger.LogInformation("Unable to save the mini window placement state.");
                }
                catch (ConfigurationErrorsException)
                {
                    LogManager.Logger.LogInformation("Unable to save the mini window placement state.");
                }
            }
            finally
            {
                base.OnClosing(e);
            }
        }

        public MiniPanel Panel
        {
            get
            {
                return this.panel;
            }
        }

        /// <summary>
        /// With no recorded main window nothing sets CanExecute, so it stays false, and the event
        /// is left unhandled to keep routing.
        /// </summary>
        private void InfoCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.mainWindow != null)
            {
                this.mainWindow.InfoCanExecute(sender, e);
            }
        }

        private void InfoExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.mainWindow != null)
            {
                this.mainWindow.InfoExecuted(sender, e);
            }
        }

        private void TogglePlayCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Each playback handler passes the command parameter straight to CommandSwitchboard
            // and marks the event handled so routing stops here.
            e.CanExecute = CommandSwitchboard.TogglePlayCanExecute(e.Parameter);
            e.Handled = true;
        }

        private void TogglePlayExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            CommandSwitchboard.TogglePlayExecuted(e.Parameter);
            e.Handled = true;
        }

        private void ToggleMuteCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CommandSwitchboard.ToggleMuteCanExecute(e.Parameter);
            e.Handled = true;
        }

        private void ToggleMuteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            CommandSwitchboard.ToggleMuteExecuted(e.Parameter);
            e.Handled = true;
        }

        public void SkipForwardCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Forward and backward share SkipCanExecute and SkipExecuted, which take true for
            // forward and false for backward.
            e.CanExecute = CommandSwitchboard.SkipCanExecute(e.Parameter, true);
            e.Handled = true;
        }

        public void SkipForwardExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            CommandSwitchboard.SkipExecuted(e.Parameter, true);
        }

        public void SkipBackwardCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CommandSwitchboard.SkipCanExecute(e.Parameter, false);
            e.Handled = true;
        }

        public void SkipBackwardExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            CommandSwitchboard.SkipExecuted(e.Parameter, false);
        }

        private void panel_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking over any of these five controls leaves the size unchanged, so fast
            // clicks on a button do not also resize the window.
            if (!this.panel.MiniBackButtonContainer.IsMouseOver 
                && !this.panel.MiniPlayButtonContainer.IsMouseOver
                && !this.panel.MiniForwardButtonContainer.IsMouseOver
                && !this.panel.MiniInfoButtonContainer.IsMouseOver
                && !this.panel.MiniMuteVolume.IsMouseOver)
            {
                this.panel.IsLargeSize = !this.panel.IsLargeSize;
            }
        }

        private void resizeButton_Click(object sender, RoutedEventArgs e)
        {
            // Only the flag is toggled; the panel's change callback then applies the new
            // dimensions and visibility.
            this.panel.IsLargeSize = !this.panel.IsLargeSize;
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #region HasOwner property and code

        /// <summary>
        /// The change callback runs only on a real change, so setting true calls SetOwner and
        /// setting false calls UnsetOwner.
        /// </summary>
        public static readonly DependencyProperty HasOwnerProperty = DependencyProperty.Register("HasOwner", typeof(bool), typeof(MiniWindow), new UIPropertyMetadata(false, OnHasOwnerChanged));

        /// <summary>
        /// Determines whether the window is owned by the main window.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool HasOwner
        {
            get
            {
                return (bool)GetValue(HasOwnerProperty);
            }
            set
            {
                SetValue(HasOwnerProperty, value);
            }
        }

        static void OnHasOwnerChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            MiniWindow window = sender as MiniWindow;
            if (window != null)
            {
                if (window.HasOwner)
                {
                    window.SetOwner();
                }
                else
                {
                    window.UnsetOwner();
                }
            }
        }

        private void UnsetOwner()
        {
            // The owner is read into a local of type Window; if it is some other Window type, the
            // field becomes null and an earlier recorded main window is lost.
            Window mainWindow = this.Owner;

            if (mainWindow != null)
            {
                this.mainWindow = mainWindow as MainWindow;
                mainWindow.UnsetOwnedWindow();
            }

            // Owner is cleared even when no owner was set.
            this.Owner = null;
        }

        private void SetOwner()
        {
            // Does nothing until UnsetOwner has recorded a MainWindow, so HasOwner set to true
            // before that has no effect.
            if (mainWindow != null)
            {
                this.Owner = mainWindow;
                this.mainWindow.SetOwnedWindow(this);
            }
        }
        #endregion

    }
}
