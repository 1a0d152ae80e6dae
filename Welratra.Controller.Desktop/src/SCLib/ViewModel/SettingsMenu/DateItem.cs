/*
 * Edits a date setting as text in the household's date format, keeping TextValue and the DateTime
 * Value in step. Typed text that parses updates Value and is rewritten in canonical form, while
 * text that does not parse stays as typed. Saving writes the year, month and day into the action's
 * property bag and performs the action with message popups suppressed.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    /// <summary>
    /// Represents any Setting which uses a date
    /// </summary>
    public class DateItem : ApplyCancelSettingsItem<DateTime>
    {
        #region Overridden Methods
        /// <summary>
        /// Extracts a value from a Welratra.SCLib.Interop.SCISettingsProperty object
        /// </summary>
        /// <param name="sp">The Welratra.SCLib.Interop.SCISettingsProperty object to use to extract the value from.</param>
        protected override DateTime ExtractValueFromBrowse(Welratra.SCLib.Interop.SCISettingsProperty sp)
        {
            // Reads the setting as a system time and keeps only its date part.
            Welratra.SCLib.Interop.SCIDateTimeSettingsProperty timeProp = sp.QueryInterface<Welratra.SCLib.Interop.SCIDateTimeSettingsProperty>();
            Welratra.SCLib.Interop.SCISystemTime time = timeProp.getValue();

            int year = time.getYear();
            int month = time.getMonth();
            int day = time.getDay();

            System.Diagnostics.Debug.Assert(year > 1601 && year <= 9999);
            System.Diagnostics.Debug.Assert(month <= 12 && month > 0);
            System.Diagnostics.Debug.Assert(day <= 31 && day > 0);

            return new DateTime(year, month, day);
        }

        /// <summary>
        /// Saves/Executes the specified SCIAction
        /// </summary>
        protected override void SaveCurrentItem()
        {
            Welratra.SCLib.Interop.SCIActionContext action = GetNoArgsAction();
            if (action != null)
            {
                Welratra.SCLib.Interop.SCIPropertyBag pb = action.getPropertyBag();
                if (pb != null)
                {
                    // The three date parts travel as separate integer properties on the same
                    // action.
                    pb.setIntProp(Welratra.SCLib.Interop.sclib.SCACTN_INTPROP_DATE_YEAR, Value.Year);
                    pb.setIntProp(Welratra.SCLib.Interop.sclib.SCACTN_INTPROP_DATE_MONTH, Value.Month);
                    pb.setIntProp(Welratra.SCLib.Interop.sclib.SCACTN_INTPROP_DATE_DAY, Value.Day);

                    Welratra.Controller.Desktop.Actions.DisplayMessagePopupAction.SuppressAnyMessagePopupsFromThisAction(action);

                    PerformAction(action);
                }
            }
        }

        /// <summary>
        /// Check the date for each section against its maximum and minimum values.
        /// </summary>
        [Pure]
        protected override bool IsLegal(DateTime value)
        {
			// Requires the text to equal the canonically formatted Value. A partly typed date
			// therefore stays illegal until it parses and is reformatted, even though Value keeps
			// its last good date.
			return TextValue == Value.ToString(DateFormat) 
                && (value.Year >= 1601 && value.Year <= 30827) 
                && (value.Month <= 12 && value.Month > 0) 
                && (value.Day <= 31 && value.Day > 0);
        }

		protected override void FocusControl(Window sender, Control control)
		{
			DatePicker datePicker = control as DatePicker;
			// Focus is taken only if it is not already inside the picker, so the caret of a text
			// box inside it is not reset.
			if (datePicker != null && !datePicker.IsKeyboardFocusWithin)
			{
				datePicker.Focus();
			}
		}
        #endregion // Overridden Methods

        #region Public Interface
        public override bool IsValid
        {
            get
            {
                return IsLegal(Value);
            }
        }

        public string TextValue
        {
            get
            {
                return textValue;
            }
            set
            {
                // The flag blocks re-entry. UpdateValue sets TextValue again, and that nested call
                // returns at once, so only this call decides the final text.
                if (textValue != value && !updatingTextValue)
                {
                    updatingTextValue = true;
                    textValue = value;
                    OnPropertyChanged("TextValue");
                    DateTime newTextValue;
                    // The culture argument is null, so the current culture supplies the
                    // separators. Text that does not parse leaves Value unchanged and keeps the
                    // text as typed.
                    if (DateTime.TryParseExact(value, DateFormat, null, DateTimeStyles.None, out newTextValue))
                    {
                        UpdateValue(newTextValue);
                        // Normalizes the text. With the default "M/d/yyyy", a month typed with a
                        // leading zero parses and is shown again without it.
                        textValue = newTextValue.ToString(DateFormat);
                        OnPropertyChanged("TextValue");
                    }
                    updatingTextValue = false;
                    // Raised on every accepted edit, whether or not the text parsed, because
                    // legality depends on the text.
                    OnPropertyChanged("IsValid");
                }
            }
        }

        public override DateTime Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                base.Value = value;
                // Programmatic assignments refresh the text to match the new date.
                TextValue = value.ToString(DateFormat);
            }
        }

        protected override void UpdateValue(DateTime newVal)
        {
            base.UpdateValue(newVal);
            TextValue = newVal.ToString(DateFormat);
        }
        #endregion // Public Interface
        #region Private Interface
		private string DateFormat
		{
			get
			{
				string dateString = null;
				// Each part of the chain may be missing before a household is known; in that case,
				// as with an empty format, "M/d/yyyy" is used.
				if (Listener.Singleton != null && Listener.Singleton.Root != null && Listener.Singleton.Root.Household != null)
				{
					dateString = Listener.Singleton.Root.Household.DateFormat;
				}

				if (string.IsNullOrEmpty(dateString))
				{
					dateString = "M/d/yyyy";
				}
				return dateString;
			}
		}
        private bool updatingTextValue = false;
        private string textValue;

        #endregion // Private Interface
    }
}
