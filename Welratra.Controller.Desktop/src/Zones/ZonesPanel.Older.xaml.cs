/*
 * Handles commands and keyboard input for the zones panel: pausing all, choosing the current zone
 * group, and opening a grouping dialog. The can-execute handlers test UsableHousehold and, for
 * group commands, the model's validity and the group's IsCompatibleVisible flag. The executed
 * handlers then act on Household or UsableHousehold. With no modifiers, Up and Down step through
 * room groups via CommandSwitchboard, and Space opens grouping for the current group unless the
 * pause-all button has focus. The focus and click handlers move keyboard focus onto the zone group
 * scroll viewer, so arrow keys are read from one known element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.SCLib;
using System.Diagnostics.CodeAnalysis;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Zones
{
    public partial class ZonesPanel : PanelUserControl
    {
        #region Constructor

        public ZonesPanel()
        {
            // Builds the XAML content, including the zoneGroupScrollViewer and pauseAllButton that
            // the handlers below use.
            InitializeComponent();
        }
        #endregion


        #region Event Handlers

        /// <summary>
        /// Without a usable household the command is disabled; setting Handled stops the query from
        /// routing further up the tree.
        /// </summary>
        private void PauseAllCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.UsableHousehold != null)
            {
                e.CanExecute = this.UsableHousehold.PauseAllCanExecute();
            }
            else
            {
                e.CanExecute = false;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Throws if UsableHousehold is null, which is the same state that PauseAllCanExecute
        /// reports as not executable.
        /// </summary>
        private void PauseAllExecuted(object sender, ExecutedRoutedEventArgs executedRoutedEventArgs)
        {
            if (this.UsableHousehold == null)
            {
                throw new InvalidOperationException("PauseAllExecuted when it cannot execute.");
            }
            executedRoutedEventArgs.Handled = true;

            // ResourceFinder is set first so that it is already in place when PauseAllExecuted
            // runs.
            this.UsableHousehold.ResourceFinder = this;
            this.UsableHousehold.PauseAllExecuted();
        }

        /// <summary>
        /// Enabled only with a usable, valid household and a ZoneGroupViewModel parameter. A
        /// compatible group is always selectable, while an incompatible one is enabled exactly when
        /// UpdateController could run, since executing it then performs the group's action instead.
        /// </summary>
        private void ChangeCurrentZoneGroupCanExecute(object sender, CanExecuteRoutedEventArgs canExecuteRoutedEventArgs)
        {
            ZoneGroupViewModel zoneGroupViewModel = canExecuteRoutedEventArgs.Parameter as ZoneGroupViewModel;

            if (this.UsableHousehold != null && this.UsableHousehold.IsModelValid && zoneGroupViewModel != null)
            {
                if (zoneGroupViewModel.IsCompatibleVisible)
                {
                    canExecuteRoutedEventArgs.CanExecute = true;
                }
                else
                {
                    // Called with a null parameter and target, so UpdateController is asked in
                    // general and not for this group.
                    canExecuteRoutedEventArgs.CanExecute = Main.Commands.UpdateController.CanExecute(null, null);
                }
            }
            else
            {
                canExecuteRoutedEventArgs.CanExecute = false;
            }
            canExecuteRoutedEventArgs.Handled = true;
        }

        private void ChangeCurrentZoneGroupExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Handled is set first, so the event stops routing even when the parameter is not a
            // ZoneGroupViewModel and nothing else happens.
            e.Handled = true;

            ZoneGroupViewModel zoneGroupViewModel = e.Parameter as ZoneGroupViewModel;

            if (zoneGroupViewModel != null)
            {
                if (zoneGroupViewModel.IsCompatibleVisible)
                {
                    // Choosing the group that is already current sends no change request.
                    if (!zoneGroupViewModel.IsCurrentZoneGroup)
                    {
                        Household.SetCurrentZoneGroup(zoneGroupViewModel.Id, sclib.ZONEGORUP_CHANGE_REASON_USER_SELECTED);
                    }
                }
                else
                {
                    // For an incompatible group, the current-group selection is reset first, then
                    // the action that the household returns for that group is performed.
                    Household.ReSetCurrentZoneGroup();

                    SCIActionContext context = Household.GetActionForGroup(zoneGroupViewModel.Id);
                    context.perform();
                }
            }
        }

        /// <summary>
        /// Delegates to the typed overload, which the Space key handler also uses.
        /// </summary>
        private void GroupCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            ZoneGroupViewModel zoneGroupViewModel = e.Parameter as ZoneGroupViewModel;
            e.CanExecute = GroupCanExecute(zoneGroupViewModel);
            e.Handled = true;
        }

        /// <summary>
        /// True only when the household is usable and valid and the group is non-null and
        /// compatible; a parameter of another type arrives here as null and fails.
        /// </summary>
        private bool GroupCanExecute(ZoneGroupViewModel zoneGroup)
        {
            return (this.UsableHousehold != null 
                && this.UsableHousehold.IsModelValid 
                && zoneGroup != null 
                && zoneGroup.IsCompatibleVisible);
        }
        private void GroupExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            // Unwraps the parameter so the typed overload can be shared with the Space key
            // handler.
            GroupExecuted(e.Parameter as ZoneGroupViewModel);
        }

        /// <summary>
        /// The Space key path calls this only after GroupCanExecute passes, which rules out a null
        /// UsableHousehold.
        /// </summary>
        private void GroupExecuted(ZoneGroupViewModel zoneGroup)
        {
            // Create a new grouping dialog box and pop it up
            GroupingDialog groupingDialog = new GroupingDialog(this.UsableHousehold.ZoneGroupingViewModel, zoneGroup);
            // ShowDialog is asked with the dialog as parameter and this panel as target; if it
            // declines, the dialog is closed here instead of being shown.
            if (Main.Commands.ShowDialog.CanExecute(groupingDialog, this))
            {
                Main.Commands.ShowDialog.Execute(groupingDialog, this);
            }
            else
            {
                // this window is never opened, and never closed, so it doesn't Dispose itself
                groupingDialog.Close();
            }
        }

        #region Keyboard Handlers
        /// <summary>
        /// Only unmodified keys are handled here; any modifier, or a key other than Up, Down or
        /// Space, leaves Handled false so the key continues to later handlers.
        /// </summary>
        private void ZonesPanel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyboardDevice.Modifiers == ModifierKeys.None)
            {
                if (e.Key == Key.Up)
                {
                    // Up is marked handled even when no previous group exists, so later handlers
                    // never see it.
                    e.Handled = true;
                    if (CommandSwitchboard.SelectPreviousRoomGroupCanExecute(null))
                    {
                        CommandSwitchboard.SelectPreviousRoomGroupExecuted(null);
                        // After the selection moves, focus goes to this panel and then to the
                        // scroll viewer, so the next arrow press starts from the viewer.
                        Keyboard.Focus(this);
                        this.zoneGroupScrollViewer.Focus();
                    }
                }
                else if (e.Key == Key.Down)
                {
                    // Down mirrors Up, stepping to the next room group instead.
                    e.Handled = true;
                    if (CommandSwitchboard.SelectNextRoomGroupCanExecute(null))
                    {
                        CommandSwitchboard.SelectNextRoomGroupExecuted(null);
                        Keyboard.Focus(this);
                        this.zoneGroupScrollViewer.Focus();
                    }
                }
                else if (e.Key == Key.Space)
                {
                    // we don't want to check pause-all's command binding here because
                    // the play controls are also bound to that binding.
                    if (!this.pauseAllButton.IsFocused)
                    {
                        // With the pause-all button focused, Space is left unhandled for that
                        // button; otherwise it is consumed and opens grouping for the current
                        // group when allowed.
                        e.Handled = true;
                        // The null checks run before the casts, so GroupCanExecute and
                        // GroupExecuted receive the current group only when one exists.
                        if (this.UsableHousehold != null
                            && this.UsableHousehold.CurrentZoneGroupViewModel != null
                            && this.GroupCanExecute((ZoneGroupViewModel)this.UsableHousehold.CurrentZoneGroupViewModel))
                        {
                            GroupExecuted((ZoneGroupViewModel)this.UsableHousehold.CurrentZoneGroupViewModel);
                        }
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// When focus lands on anything inside the zone group scroll viewer, it is moved to the
        /// viewer itself, so keyboard focus rests there and not on a child.
        /// </summary>
        private void PanelUserControl_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElement uiElement = e.NewFocus as UIElement;
            if (uiElement != null
                && (uiElement.IsDescendantOf(zoneGroupScrollViewer)))
            {
                Keyboard.Focus(this.zoneGroupScrollViewer);
                this.zoneGroupScrollViewer.Focus();
            }
        }

        /// <summary>
        /// Same redirect as on gaining focus: if the element receiving focus sits inside the
        /// viewer, focus is moved to the viewer instead.
        /// </summary>
        private void PanelUserControl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElement uiElement = e.NewFocus as UIElement;
            if (uiElement != null
                && (uiElement.IsDescendantOf(zoneGroupScrollViewer)))
            {
                Keyboard.Focus(this.zoneGroupScrollViewer);
                this.zoneGroupScrollViewer.Focus();
            }
        }

        /// <summary>
        /// Handles the case where the user uses the mouse to focus the panel, not tab.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoneGroupControl_Click(object sender, RoutedEventArgs e)
        {
            this.zoneGroupScrollViewer.Focus();

            // When clicking on a zone group, you have to know where the keyboard focus is, if you want to 
            // move up *twice* with the arrows...we have to force it to the correct element because the user
            // clicked on the button without moving keyboard focus.
            Keyboard.Focus(this.zoneGroupScrollViewer);
        }
        #endregion

        #endregion

    }

}
