/*
 * Opens and manages one settings window at a time for the household's SettingsViewModel.
 * ShowSettings creates the window on first use, stores it in a static field and asks the view
 * model to open a page. OnClosed undoes this, so the next call builds a new window. While open,
 * the window is the view model's ResourceFinder, and its click handlers pass edits and actions
 * from templated rows to the item bound to each row.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu;

namespace Welratra.Controller.Desktop.Settings
{
    /// <summary>
    /// The settings window: the household's settings pages (rooms with their tabs, system settings
    /// with date and time and the music library, the shares list, usage data). It is the settings
    /// view model's ResourceFinder while open. Commands.Settings opens it with the page to show.
    /// </summary>
    public partial class SettingsWindow : Window
    {
        /// <summary>
        /// The open window, or null. It is set in ShowSettings and cleared in OnClosed.
        /// </summary>
        private static SettingsWindow current;

        private readonly SettingsViewModel settings;

        public SettingsWindow(SettingsViewModel settings)
        {
            this.settings = settings;
            // Set before InitializeComponent and DataContext, so the view model already has its
            // resource finder when the window's content and bindings are created.
            settings.ResourceFinder = this;
            InitializeComponent();
            DataContext = settings;
        }

        /// <summary>
        /// Shows the settings window at the named page (e.g. "ZonePlayerSettings"); one window at
        /// a time, brought forward when already open.
        /// </summary>
        public static void ShowSettings(Window owner, string page, string parameter)
        {
            // With no root or no household there is no settings view model, so the call does
            // nothing.
            if (Listener.Singleton.Root == null || Listener.Singleton.Root.Household == null)
            {
                return;
            }
            if (current == null)
            {
                current = new SettingsWindow(Listener.Singleton.Root.Household.SettingsViewModel);
                current.Owner = owner;
                current.Show();
            }
            // Runs for both a new and an existing window, so a second call brings the window
            // forward and switches it to the requested page.
            current.Activate();
            current.settings.Open(page, parameter);
        }

        protected override void OnClosed(EventArgs e)
        {
            settings.StashReopenParameter();
            // Cleared only if it still points at this window, so a finder set by something else
            // since then is kept.
            if (settings.ResourceFinder == this)
            {
                settings.ResourceFinder = null;
            }
            current = null;
            base.OnClosed(e);
        }

        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            FrameworkElement button = (FrameworkElement)sender;
            // The button's Tag carries the control holding the edited value; a Tag that is not a
            // Control gives null. A DataContext of any type other than the three below is ignored.
            Control control = button.Tag as Control;
            if (button.DataContext is TextItem)
            {
                ((TextItem)button.DataContext).Apply(this, control);
            }
            else if (button.DataContext is DateItem)
            {
                ((DateItem)button.DataContext).Apply(this, control);
            }
            else if (button.DataContext is TimeItem)
            {
                ((TimeItem)button.DataContext).Apply(this, control);
            }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            object item = ((FrameworkElement)sender).DataContext;
            if (item is TextItem)
            {
                ((TextItem)item).Cancel();
            }
            else if (item is DateItem)
            {
                ((DateItem)item).Cancel();
            }
            else if (item is TimeItem)
            {
                ((TimeItem)item).Cancel();
            }
        }

        private void Action_Click(object sender, RoutedEventArgs e)
        {
            ActionItem item = ((FrameworkElement)sender).DataContext as ActionItem;
            if (item != null)
            {
                item.ActionHandler(this);
            }
        }

        private void EQAction_Click(object sender, RoutedEventArgs e)
        {
            EQActionItem item = ((FrameworkElement)sender).DataContext as EQActionItem;
            if (item != null)
            {
                item.ActionHandler(this);
            }
        }

        private void Reset_Click(object sender, RoutedEventArgs e)
        {
            // A Tag that is not an Action, or no Tag at all, makes the click do nothing.
            Action reset = ((FrameworkElement)sender).Tag as Action;
            if (reset != null)
            {
                reset();
            }
        }
    }
}
