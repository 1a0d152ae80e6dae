/*
 * Hosts a Flutter view in a WPF window that takes part in the application's modal-dialog tracking.
 * The constructor registers the window with the Listener singleton, showing the window reports an
 * opened modal to the root's Busy tracker, and closing it undoes both steps and detaches the
 * current action. CreateFlutterWindow builds a window centred on its owner and can swap in a
 * custom owner taken from the action's property bag. While an action is set, its window-display
 * requests go through this window unless they require that no modal be open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Welratra.Controller.Desktop.Actions;
using Welratra.Controller.Desktop.Flutter;
using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.Utilities;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.SCLib.Interop;
using HouseholdState = Welratra.Controller.Desktop.SCLib.ViewModel.HouseholdState;

namespace Welratra.Controller.Desktop.Flutter
{
    public partial class FlutterWindow : Window, IModalAbortListener, IActionUser, IListenerUser
    {
        /// <summary>
        /// Registered under the name "ViewModel"; each change is forwarded to the instance's
        /// ViewModelChanged hook.
        /// </summary>
        public static readonly DependencyProperty FlutterViewModelProperty
            = DependencyProperty.Register("ViewModel", typeof(FlutterViewModel),
            typeof(FlutterWindow),
            new UIPropertyMetadata(OnViewModelChanged));

        private ActionViewModel action;

        public FlutterWindow()
        {
            InitializeComponent();
            Listener.Singleton.RegisterUser(this);
        }

        public Decorator FlutterContent
        {
            get { return this.flutterContent; }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            // The root and its Busy tracker may both be null, and in that case the opening goes
            // unreported.
            if (Listener.Singleton.Root != null && Listener.Singleton.Root.Busy != null)
            {
                Listener.Singleton.Root.Busy.ModalDialogOpened(this);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            Listener.Singleton.UnregisterUser(this);
            // Clearing Action runs its setter, which detaches Action_ShowWindow so the closed
            // window stops receiving display requests.
            Action = null;

            if (Listener.Singleton.Root != null && Listener.Singleton.Root.Busy != null)
            {
                Listener.Singleton.Root.Busy.ModalDialogClosed();
            }
        }
        [Localizability(LocalizationCategory.Ignore)]
        public FlutterViewModel ViewModel
        {
            get { return (FlutterViewModel)GetValue(FlutterViewModelProperty); }
            set { SetValue(FlutterViewModelProperty, value); }
        }

        private static void OnViewModelChanged(
            DependencyObject o,
            DependencyPropertyChangedEventArgs e)
        {
            FlutterWindow win = o as FlutterWindow;
            if (win != null)
                win.ViewModelChanged(e.OldValue as FlutterViewModel,
                    e.NewValue as FlutterViewModel);
        }

        protected void ViewModelChanged(FlutterViewModel oldModel,
            FlutterViewModel newValue)
        {
        }

        public bool CloseIfPossible(HouseholdState currentHouseholdState)
        {
            // Returns true only when no view model is attached; the household state is not
            // consulted.
            return ViewModel == null;
        }

        public static FlutterWindow CreateFlutterWindow(FlutterViewModel flutterViewModel, Window owner, SCIPropertyBag actionPropertyBag)
        {
            // check the property bag
            if (actionPropertyBag != null && actionPropertyBag.getBoolProp("FlutterWindowCustomOwner"))
            {
                // When the bag's FlutterWindowCustomOwner flag is set, the caller's owner is
                // ignored and CommandSwitchboard.CustomOwner owns the window instead.
                owner = CommandSwitchboard.CustomOwner;
            }

            var flutterWindow = new FlutterWindow
            {
                Owner = owner,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ViewModel = flutterViewModel
            };

            //Let everyone know that the owner window has been owned
            owner.SetOwnedWindow(flutterWindow);

            return flutterWindow;
        }

        /// <summary>
        /// Gets or sets the action.
        /// </summary>
        /// <value>The action.</value>
        public ActionViewModel Action {
            get {
                return action;
            }
            set {
                // The old action's handler is removed before the switch, so a replaced action no
                // longer reaches this window, and assigning the same action again does not
                // subscribe twice.
                if (action != null) {
                    action.ShowWindow -= Action_ShowWindow;
                }

                action = value;

                if (action != null) {
                    action.ShowWindow += Action_ShowWindow;
                }
            }
        }

        /// <summary>
        /// Handler to show the requested window from this flutter window unless the action may only be performed when no modal dialogs exist
        /// </summary>
        /// <param name="sender">Sender data</param>
        /// <param name="e">Event args</param>
        private void Action_ShowWindow(object sender, ActionEventArgs<Actions.DisplayWindowAction> e) {
            // This window reports itself as a modal dialog, so actions flagged to run only when no
            // modals exist are refused through CouldNotBePerformed; any other action gets this
            // window recorded as its launcher before it is shown.
            if (!e.Action.PropertyBag.getBoolProp(sclib.SCATN_BOOLPROP_PERFORM_ONLY_WHEN_NO_MODALS_EXIST)) {
                AbstractAction.AddLaunchingWindowToPropertyBag(e.Action.PropertyBag, this);
                e.Action.ShowIfLaunchedFromThisWindow(this);
            } else {
                e.Action.CouldNotBePerformed();
            }
        }
    }
}
