/*
 * Hosts the list of zone groups, handles routed commands for pause-all, changing the current zone
 * group and opening grouping, and keeps keyboard focus on the group scroll viewer. Each CanExecute
 * handler checks UsableHousehold and the ZoneGroupViewModel passed as the command parameter. A
 * compatible, registered group can become current or open a GroupingDialog. Any other group runs
 * the action returned by Household.GetActionForGroup instead. Every command handler sets e.Handled
 * so the command stops routing at this panel. The Space key reuses the same group check and action
 * as the command.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.SCLib.Interop;
using static Welratra.Controller.Desktop.Main.Commands;

namespace Welratra.Controller.Desktop.Zones
{
	/// <summary>
	/// Interaction logic for ZonesPanel.xaml
	/// </summary>
	public partial class ZonesPanel : PanelUserControl
	{
		public ZonesPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// With no household the command is disabled.
		/// </summary>
		private void PauseAllCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			if (UsableHousehold != null)
			{
				e.CanExecute = UsableHousehold.PauseAllCanExecute();
			}
			else
			{
				e.CanExecute = false;
			}
			e.Handled = true;
		}

		private void PauseAllExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			if (UsableHousehold == null)
			{
				// Executed is expected only after CanExecute returned true, which required a
				// household.
				throw new System.InvalidOperationException("PauseAllExecuted when it cannot execute.");
			}
			e.Handled = true;

			// ResourceFinder is pointed at this panel before the call and stays set afterwards.
			UsableHousehold.ResourceFinder = this;
			UsableHousehold.PauseAllExecuted();
		}

		/// <summary>
		/// A compatible, registered group is always enabled. An incompatible or unregistered group
		/// is enabled only if UpdateController can execute with no parameter or target.
		/// </summary>
		private void ChangeCurrentZoneGroupCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			ZoneGroupViewModel zoneGroup = e.Parameter as ZoneGroupViewModel;

			if (UsableHousehold != null && UsableHousehold.IsModelValid && zoneGroup != null)
			{
				if (zoneGroup.IsCompatibleVisible && !zoneGroup.IsUnregistered)
				{
					e.CanExecute = true;
				}
				else
				{
					e.CanExecute = UpdateController.CanExecute(null, null);
				}
			}
			else
			{
				e.CanExecute = false;
			}
			e.Handled = true;
		}

		/// <summary>
		/// A compatible, registered group that is not already current becomes current, with the
		/// user-selected reason. One that is already current leaves nothing to do. Any other group
		/// resets the current group and then performs its action.
		/// </summary>
		private void ChangeCurrentZoneGroupExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			e.Handled = true;
			ZoneGroupViewModel zoneGroup = e.Parameter as ZoneGroupViewModel;
			if (zoneGroup != null)
			{
				if (zoneGroup.IsCompatibleVisible && !zoneGroup.IsUnregistered)
				{
					if (!zoneGroup.IsCurrentZoneGroup)
					{
						Household.SetCurrentZoneGroup(zoneGroup.Id, sclib.ZONEGORUP_CHANGE_REASON_USER_SELECTED);
					}
				}
				else
				{
					Household.ReSetCurrentZoneGroup();
					Household.GetActionForGroup(zoneGroup.Id).perform();
				}
			}
		}

		private void GroupCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			ZoneGroupViewModel zoneGroup = e.Parameter as ZoneGroupViewModel;
			e.CanExecute = GroupCanExecute(zoneGroup);
			e.Handled = true;
		}

		/// <summary>
		/// Enabled when the group is visible in either compatible or non-compatible form.
		/// </summary>
		private bool GroupCanExecute(ZoneGroupViewModel zoneGroup)
		{
			return UsableHousehold != null && 
				UsableHousehold.IsModelValid && 
				zoneGroup != null && 
				(zoneGroup.IsCompatibleVisible || zoneGroup.IsNonCompatibleVisible);
		}

		private void GroupExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			e.Handled = true;
			ZoneGroupViewModel zoneGroup = e.Parameter as ZoneGroupViewModel;
			GroupExecuted(zoneGroup);
		}

		/// <summary>
		/// Expects a non-null group. The command path gets one through CanExecute, and the Space
		/// key path checks for null itself.
		/// </summary>
		private void GroupExecuted(ZoneGroupViewModel zoneGroup)
		{
			if (zoneGroup.IsNonCompatibleVisible || zoneGroup.IsUnregistered)
			{
				Household.GetActionForGroup(zoneGroup.Id).perform();
			}
			else
			{
				GroupingDialog groupingDialog = new GroupingDialog(UsableHousehold.ZoneGroupingViewModel, zoneGroup);
				// The dialog is created before the check, so it is closed when ShowDialog cannot
				// take it.
				if (ShowDialog.CanExecute(groupingDialog, this))
				{
					ShowDialog.Execute(groupingDialog, this);
				}
				else
				{
					groupingDialog.Close();
				}
			}
		}

        /// <summary>
        /// Acts only on keys pressed with no modifiers. Up and Down are consumed even when the
        /// selection cannot move. Focus returns to the scroll viewer only after a move actually
        /// happens.
        /// </summary>
        private void ZonesPanel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyboardDevice.Modifiers == 0)
            {
                if (e.Key == Key.Up)
                {
                    e.Handled = true;
                    if (CommandSwitchboard.SelectPreviousRoomGroupCanExecute(false))
                    {
                        CommandSwitchboard.SelectPreviousRoomGroupExecuted(false);
                        
                        // Keyboard focus goes to the panel first, then logical focus to the scroll
                        // viewer.
                        Keyboard.Focus(this);
                        zoneGroupScrollViewer.Focus();
                    }
                }
                else if (e.Key == Key.Down)
                {
                    e.Handled = true;
                    if (CommandSwitchboard.SelectNextRoomGroupCanExecute(false))
                    {
                        CommandSwitchboard.SelectNextRoomGroupExecuted(false);

                        Keyboard.Focus(this);
                        zoneGroupScrollViewer.Focus();
                    }
                }
                else if(e.Key == Key.Space)
                {
                    // While the pause-all button has focus, Space is left unhandled so the button
                    // can receive it.
                    if (!pauseAllButton.IsFocused)
                    {
                        e.Handled = true;

                        if (UsableHousehold != null)
                        {
                            ZoneGroupViewModel vm = UsableHousehold.HighlightedZoneGroupViewModel;
                            if (vm != null && GroupCanExecute(vm))
                            {
                                GroupExecuted(vm);
                            }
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
        /// When focus lands on an element inside the scroll viewer, it is pulled up to the viewer
        /// itself.
        /// </summary>
        private void PanelUserControl_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElement focus = e.NewFocus as UIElement;

            if (focus != null && focus.IsDescendantOf(this.zoneGroupScrollViewer))
            {
                Keyboard.Focus(this.zoneGroupScrollViewer);
                zoneGroupScrollViewer.Focus();
            }
        }

        /// <summary>
        /// Applies the same redirection when focus moves from this panel into the scroll viewer.
        /// </summary>
        private void PanelUserControl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElement focus = e.NewFocus as UIElement;

            if (focus != null && focus.IsDescendantOf(this.zoneGroupScrollViewer))
            {
                Keyboard.Focus(this.zoneGroupScrollViewer);
                zoneGroupScrollViewer.Focus();
            }
        }

        /// <summary>
        /// Clicking a group returns focus to the scroll viewer so the arrow keys keep working from
        /// there.
        /// </summary>
        private void ZoneGroupControl_Click(object sender, RoutedEventArgs e)
        {
            zoneGroupScrollViewer.Focus();
            Keyboard.Focus(this.zoneGroupScrollViewer);
        }
	}
}
