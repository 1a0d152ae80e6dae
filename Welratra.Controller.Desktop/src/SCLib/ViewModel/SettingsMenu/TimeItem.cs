/*
 * Edits a time-of-day setting as a TimeSpan of hours, minutes and seconds, read from and written
 * back through the settings layer. Every value counts as legal. Saving sends the three parts as
 * integer properties and suppresses message popups. UseInternetTimeItem adds nothing to
 * BooleanItem.
 */
using System;
using System.Diagnostics.Contracts;
using System.Windows;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    /// <summary>
    /// Represents any Setting which uses a time
    /// </summary>
    public class TimeItem : ApplyCancelSettingsItem<TimeSpan>
    {
        public HouseholdViewModel Household { get; set; }

        protected override TimeSpan ExtractValueFromBrowse(Welratra.SCLib.Interop.SCISettingsProperty sp)
        {
            Welratra.SCLib.Interop.SCITimeSettingsProperty timeProp = sp.QueryInterface<Welratra.SCLib.Interop.SCITimeSettingsProperty>();
            Welratra.SCLib.Interop.SCITime time = timeProp.getValue();

            // Cleared first and then refreshed from the root on each read, so it stays null if the
            // listener or root is missing.
            Household = null;

            if (Listener.Singleton != null && Listener.Singleton.Root != null)
            {
                Household = Listener.Singleton.Root.Household;
            }

            // Any day part is dropped; only hour, minute and second are carried.
            return new TimeSpan(time.getHour(), time.getMinute(), time.getSecond());
        }

        protected override void SaveCurrentItem()
        {
            Welratra.SCLib.Interop.SCIActionContext action = GetNoArgsAction();
            if (action != null)
            {
                Welratra.SCLib.Interop.SCIPropertyBag pb = action.getPropertyBag();
                if (pb != null)
                {
                    pb.setIntProp(Welratra.SCLib.Interop.sclib.SCACTN_INTPROP_TIME_HOURS, Value.Hours);
                    pb.setIntProp(Welratra.SCLib.Interop.sclib.SCACTN_INTPROP_TIME_MINUTES, Value.Minutes);
                    pb.setIntProp(Welratra.SCLib.Interop.sclib.SCACTN_INTPROP_TIME_SECONDS, Value.Seconds);

                    Welratra.Controller.Desktop.Actions.DisplayMessagePopupAction.SuppressAnyMessagePopupsFromThisAction(action);

                    PerformAction(action);
                }
            }
        }

        /// <summary>
        /// Check time against minimum/maximum values.
        /// </summary>
        [Pure]
        protected override bool IsLegal(TimeSpan value)
        {
            // No range check applies, so IsValid is always true for this item.
            return true;
        }

		protected override void FocusControl(Window sender, Control control)
		{
			Utilities.TimePicker timePicker = control as Utilities.TimePicker;
			if (timePicker != null)
			{
				timePicker.Focus();
			}
		}

        public override bool IsValid
        {
            get
            {
                return IsLegal(Value);
            }
        }
    }

    public class UseInternetTimeItem : BooleanItem
    {
    }
}
