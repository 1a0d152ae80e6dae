using System;
using System.Windows;
using System.Windows.Input;
using Welratra.Controller.Desktop.Actions;
using Welratra.Controller.Desktop.Debug;
using Welratra.Controller.Desktop.NowPlaying;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Main
{
    /// <summary>
    /// The main window: the rooms, now playing and browse panels, the menu, the message popover
    /// and the busy skin; it shows and closes the mini window. It registers with Listener for the view models, shows the windows and messages
    /// the library's actions ask for, and runs the dialogs shown through Commands.ShowDialog.
    /// </summary>
    public partial class MainWindow : Window, IOwningWindow, IActionUser, IBusyUser, IHouseholdUser, IListenerUser
    {
        private ActionViewModel action;
        private MiniWindow miniWindow;

        static MainWindow()
        {
            // Dialogs are shown the same way from any window.
            CommandManager.RegisterClassCommandBinding(typeof(Window), new CommandBinding(Commands.ShowDialog, ShowDialogExecuted, ShowDialogCanExecute));
            CommandManager.RegisterClassCommandBinding(typeof(Window), new CommandBinding(Commands.About, About.AboutWindow.AboutExecuted));
            CommandManager.RegisterClassCommandBinding(typeof(Window), new CommandBinding(Commands.Settings, SettingsExecuted));
        }

        public MainWindow()
        {
            InitializeComponent();
            debugConsoleMenuItem.Visibility = DebugConsole.IsDebugEnabled ? Visibility.Visible : Visibility.Collapsed;
            foreach (InputBinding binding in KeyboardShortcutManager.GetBindingsForRegionType(typeof(MainWindow)))
            {
                InputBindings.Add(binding);
            }
            Listener.Singleton.RegisterUser(this);
            nowPlayingPanel.groupVolume.PopoverSkin = popoverSkin;
        }

        /// <summary>
        /// A press outside the open popovers closes them.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            popoverSkin.WindowPreviewingMouseDown(e);
            base.OnPreviewMouseDown(e);
        }

        /// <summary>
        /// The window the main window owns at the moment (the mini window, a wizard).
        /// </summary>
        public Window CurrentOwnedWindow { get; private set; }

        public Window OwnedWindow
        {
            set { CurrentOwnedWindow = value; }
        }

        /// <summary>
        /// The busy skin shows what the busy view model holds.
        /// </summary>
        public BusyViewModel Busy
        {
            get { return (BusyViewModel)busySkin.DataContext; }
            set { busySkin.DataContext = value; }
        }

        /// <summary>
        /// The panels (and the mini window's) show the household.
        /// </summary>
        public HouseholdViewModel Household
        {
            get { return zonesPanel.Household; }
            set
            {
                zonesPanel.Household = value;
                nowPlayingPanel.Household = value;
                browsePane.DataContext = value;
                if (miniWindow != null)
                {
                    miniWindow.Panel.Household = value;
                }
            }
        }

        public ActionViewModel Action
        {
            get { return action; }
            set
            {
                if (action != null)
                {
                    action.ShowWindow -= Action_ShowWindow;
                    action.ShowMessage -= Action_ShowMessage;
                    action.RunWizard -= Action_RunWizard;
                }
                action = value;
                if (action != null)
                {
                    action.ShowWindow += Action_ShowWindow;
                    action.ShowMessage += Action_ShowMessage;
                    action.RunWizard += Action_RunWizard;
                }
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            Listener.Singleton.UnregisterUser(this);
            Action = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// Shows the mini window, or closes it when it is showing.
        /// </summary>
        private void ToggleMiniPlayerExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            if (miniWindow != null)
            {
                miniWindow.Close();
                return;
            }
            MiniWindow window = new MiniWindow { Owner = this };
            window.Panel.Household = Household;
            window.Closed += delegate
            {
                // The mini window's panel registered itself with the Listener.
                Listener.Singleton.UnregisterUser(window.Panel);
                if (miniWindow == window)
                {
                    miniWindow = null;
                }
            };
            miniWindow = window;
            window.Show();
        }

        /// <summary>
        /// The parameter names the settings page ("ZonePlayerSettings", "SystemSettings",
        /// "UsageDataSettings"); without one the page last shown opens.
        /// </summary>
        private static void SettingsExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            Window mainWindow = Application.Current != null ? Application.Current.MainWindow : sender as Window;
            Settings.SettingsWindow.ShowSettings(mainWindow, e.Parameter as string, null);
        }

        /// <summary>
        /// The alarms window is a dialog of this window (Commands.ShowDialog).
        /// </summary>
        private void AlarmsClick(object sender, RoutedEventArgs e)
        {
            if (Household != null)
            {
                Commands.ShowDialog.Execute(new Alarms.AlarmsWindow(Household.AlarmViewModel), this);
            }
        }

        private void DebugConsoleClick(object sender, RoutedEventArgs e)
        {
            new DebugConsole { Owner = this }.Show();
        }

        /// <summary>
        /// A window the library asks for is shown when this window launched the action, or no
        /// window is recorded as its launcher.
        /// </summary>
        private void Action_ShowWindow(object sender, ActionEventArgs<DisplayWindowAction> e)
        {
            e.Action.ShowIfLaunchedFromThisWindow(this);
        }

        /// <summary>
        /// A wizard the library asks for (the wizard, or its type for the household to make it) runs
        /// in the wizard window, under the view model of its kind; without a wizard to run the action
        /// ends undone.
        /// </summary>
        private void Action_RunWizard(object sender, ActionEventArgs<RunWizardAction> e)
        {
            IWizardViewModel wizard = Household != null ? Household.CreateWizard(e.Action.WizardType, e.Action.PropertyBag, false, e.Action.Wizard) : null;
            if (wizard == null)
            {
                e.Action.CouldNotBePerformed();
                return;
            }
            Wizard.WizardWindow.ShowWizard(wizard, this, e.Action);
        }

        /// <summary>
        /// Update runs the online update wizard through the household's action, while the household
        /// reports a controller update or a player that is not fully compatible.
        /// </summary>
        private void UpdateControllerCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = Household != null && Household.OnlineUpdateCanExecute();
            e.Handled = true;
        }

        private void UpdateControllerExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            SCIActionContext action = Household.CreateOnlineUpdateWizardAction();
            AbstractAction.AddLaunchingWindowToPropertyBag(action, this);
            action.perform();
        }

        private void Action_ShowMessage(object sender, ActionEventArgs<DisplayMessagePopupAction> e)
        {
            transientMessagePopover.ShowMessage(e.Action.Message, e.Action.Timeout);
        }

        /// <summary>
        /// Info shows the library's info view of what the current room group plays.
        /// </summary>
        public void InfoCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = InfoAction != null;
            e.Handled = true;
        }

        public void InfoExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            SCIActionOnGroupDescriptor infoAction = InfoAction;
            if (infoAction != null)
            {
                SCIActionContext context = infoAction.getAction(Household.CurrentZoneGroupViewModel.Id);
                if (context != null)
                {
                    AbstractAction.AddLaunchingWindowToPropertyBag(context, this);
                    context.perform();
                }
            }
        }

        private SCIActionOnGroupDescriptor InfoAction
        {
            get
            {
                if (Household == null || Household.CurrentZoneGroupViewModel == null || Household.CurrentZoneGroupViewModel.InfoActionDescriptor == null)
                {
                    return null;
                }
                return Household.CurrentZoneGroupViewModel.InfoActionDescriptor.QueryInterface<SCIActionOnGroupDescriptor>();
            }
        }

        private void TogglePlayCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CommandSwitchboard.TogglePlayCanExecute(e.Parameter);
            e.Handled = true;
        }

        private void TogglePlayExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            CommandSwitchboard.TogglePlayExecuted(e.Parameter);
            e.Handled = true;
        }

        private void SkipForwardCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CommandSwitchboard.SkipCanExecute(e.Parameter, true);
            e.Handled = true;
        }

        private void SkipForwardExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            CommandSwitchboard.SkipExecuted(e.Parameter, true);
        }

        private void SkipBackwardCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CommandSwitchboard.SkipCanExecute(e.Parameter, false);
            e.Handled = true;
        }

        private void SkipBackwardExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            CommandSwitchboard.SkipExecuted(e.Parameter, false);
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

        private void OpenHyperlinkCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CommandSwitchboard.OpenHyperlinkCanExecute(e.Parameter as string);
            e.Handled = true;
        }

        private void OpenHyperlinkExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            CommandSwitchboard.OpenHyperlinkExecuted(e.Parameter as string, e.OriginalSource);
            e.Handled = true;
        }

        /// <summary>
        /// The parameter is the dialog window; it is shown modally, owned by the window the
        /// command was sent to, while the busy view knows a modal dialog is open.
        /// </summary>
        private static void ShowDialogCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            Window dialog = e.Parameter as Window;
            e.CanExecute = dialog != null && !dialog.IsVisible;
            e.Handled = true;
        }

        private static void ShowDialogExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            Window dialog = e.Parameter as Window;
            Window owner = sender as Window;
            if (dialog == null)
            {
                return;
            }
            if (owner != null && owner != dialog)
            {
                dialog.Owner = owner;
            }
            BusyViewModel busy = Listener.Singleton.Root != null ? Listener.Singleton.Root.Busy : null;
            if (busy != null)
            {
                busy.ModalDialogOpened(dialog);
            }
            try
            {
                dialog.ShowDialog();
            }
            finally
            {
                if (busy != null)
                {
                    busy.ModalDialogClosed();
                }
            }
        }
    }
}
