/*
 * A templated WPF control for choosing a time of day as a TimeSpan, built from hours and minutes
 * text boxes, an AM/PM combo box and up/down buttons that are found by name in the template.
 * SelectedTime is the one stored value. Edits in any part are checked and written into it through
 * StoreText or StoreCombo, and its change callback redraws every part. currentField is the part
 * that arrow keys and the buttons act on. currentValue is that part's value from when it got
 * focus, and it replaces rejected or cancelled entries. Nothing responds until OnApplyTemplate has
 * wired the handlers.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Welratra.Controller.Desktop.Utilities
{
	[TemplatePart(Name = "PART_ButtonUp", Type = typeof(ButtonBase))]
	[TemplatePart(Name = "PART_Minutes", Type = typeof(TextBox))]
	[TemplatePart(Name = "PART_ButtonDown", Type = typeof(ButtonBase))]
	[TemplatePart(Name = "PART_AMPM", Type = typeof(ComboBox))]
	[TemplatePart(Name = "PART_Hours", Type = typeof(TextBox))]
	public class TimePicker : Control
	{
		#region Dependency Properties

		/// <summary>
		/// Binds two-way by default, so values written by StoreText and StoreCombo flow back to the
		/// bound source. The default is zero.
		/// </summary>
		public static readonly DependencyProperty SelectedTimeProperty =
			DependencyProperty.Register("SelectedTime",
			typeof(TimeSpan),
			typeof(TimePicker),
			new FrameworkPropertyMetadata(new TimeSpan(0, 0, 0),
				FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
				new PropertyChangedCallback(SelectedTimePropertyChanged)));

		/// <summary>
		/// The hour logic reads only the private copy bUse24HourTime, which the change callback
		/// updates.
		/// </summary>
		public static readonly DependencyProperty Use24HourTimeProperty =
			DependencyProperty.Register("Use24HourTime",
			typeof(bool),
			typeof(TimePicker),
			new UIPropertyMetadata(false,
				new PropertyChangedCallback(Use24HourTimePropertyChanged)));

		#endregion

		#region Enumerations

		private enum Direction
		{
			Up,
			Down
		}

		/// <summary>
		/// The values match the combo box item indexes: 0 is AM and 1 is PM.
		/// </summary>
		private enum AMPM
		{
			AM,
			PM
		}

		#endregion

		#region Constants

		private const int max24Hour = 23;
		/// <summary>
		/// Also serves as the PM offset and as the modulus that maps 12 to 0 in StoreText and
		/// StoreCombo.
		/// </summary>
		private const int max12Hour = 12;
		private const int min24Hour = 0;
		private const int min12Hour = 1;
		private const int maxMinute = 59;
		private const int minMinute = 0;

		#endregion

		#region Data Members

		/// <summary>
		/// Copy of Use24HourTime, kept in step only by Use24HourTimePropertyChanged.
		/// </summary>
		private bool bUse24HourTime = false;

		private TextBox tbHours = null;
		private TextBox tbMinutes = null;
		private ComboBox cbAMPM = null;

		private TimePicker.AMPM eAMPM = AMPM.AM;

		/// <summary>
		/// The hours box, minutes box or combo box that steps apply to. It is null after that part
		/// loses focus.
		/// </summary>
		private object currentField = null;
		/// <summary>
		/// Value of the current part at the time it got focus. It is the fallback when an entry is
		/// invalid or cancelled with Escape.
		/// </summary>
		private int currentValue = 0;
		#endregion

		/// <summary>
		/// In 12-hour mode hours run from 1 to 12, and in 24-hour mode from 0 to 23.
		/// UpdateSelection wraps at these bounds and ValidateAndStore checks against them.
		/// </summary>
		private int TextEntryMaxHour
		{
			get  { return bUse24HourTime ? max24Hour : max12Hour; }
		}
		private int TextEntryMinHour
		{
			get { return bUse24HourTime ? min24Hour : min12Hour; }
		}
		private int TextEntryMaxMinute
		{
			get { return maxMinute; }
		}
		private int TextEntryMinMinute
		{
			get { return minMinute; }
		}

		#region Overrides

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
            
            // Focus that lands on the control itself is passed on to the hours box.
            GotFocus += new RoutedEventHandler(this.TimePicker_GotFocus);
			
			// Each part is optional. A part that is missing or of another type stays null and gets
			// no handlers.
			tbHours = Template.FindName("PART_Hours", this) as TextBox;
			if (tbHours != null)
			{
				tbHours.GotFocus += new RoutedEventHandler(this.TextGotFocus);
				tbHours.LostFocus += new RoutedEventHandler(this.TextLostFocus);
				// Clicking an unfocused box only focuses it, so TextGotFocus can select all the
				// text instead of placing the caret.
				tbHours.PreviewMouseLeftButtonDown +=
					new System.Windows.Input.MouseButtonEventHandler(
						this.TextPreviewLeftButtonDown);
				tbHours.KeyDown += new KeyEventHandler(this.TextKeyDown);
				// Arrow keys are caught in the preview phase so the text box never gets to move
				// its caret for them.
				tbHours.PreviewKeyDown +=
					new KeyEventHandler(this.TextKeyPreviewDown);
			}

			tbMinutes = Template.FindName("PART_Minutes", this) as TextBox;
			if (tbMinutes != null)
			{
				tbMinutes.GotFocus += new RoutedEventHandler(
					this.TextGotFocus);
				tbMinutes.LostFocus += new RoutedEventHandler(
					this.TextLostFocus);
				tbMinutes.PreviewMouseLeftButtonDown +=
					new System.Windows.Input.MouseButtonEventHandler(
						this.TextPreviewLeftButtonDown);
				tbMinutes.KeyDown += new KeyEventHandler(this.TextKeyDown);
				tbMinutes.PreviewKeyDown +=
					new KeyEventHandler(this.TextKeyPreviewDown);
			}

			cbAMPM = Template.FindName("PART_AMPM", this) as ComboBox;
			if (cbAMPM != null)
			{
				cbAMPM.GotFocus += new RoutedEventHandler(this.ComboGotFocus);
				cbAMPM.LostFocus += new RoutedEventHandler(this.ComboLostFocus);
				cbAMPM.KeyDown += new KeyEventHandler(this.ComboKeyDown);
			}

			ButtonBase buttonBaseUp =
				Template.FindName("PART_ButtonUp", this) as ButtonBase;
			if (buttonBaseUp != null)
			{
				buttonBaseUp.Click += new RoutedEventHandler(
					this.IncrementSelection);
			}

			ButtonBase buttonBaseDown =
				Template.FindName("PART_ButtonDown", this) as ButtonBase;
			if (buttonBaseDown != null)
			{
				buttonBaseDown.Click += new RoutedEventHandler(
					this.DecrementSelection);
			}
            
			// Pushes the current SelectedTime into the parts just found, since the change callback
			// may have run while they were still null.
			SelectedTimePropertyChanged(this,
				new DependencyPropertyChangedEventArgs(
				SelectedTimeProperty, SelectedTime, SelectedTime));
		}

		private void TimePicker_GotFocus(object sender, System.Windows.RoutedEventArgs e)
		{
			// Acts only when all three parts exist and none of them holds keyboard focus.
			if (tbHours != null && !tbHours.IsKeyboardFocusWithin
				&& tbMinutes != null && !tbMinutes.IsKeyboardFocusWithin
				&& cbAMPM != null && !cbAMPM.IsKeyboardFocusWithin)
			{
				tbHours.Focus();
			}
		}

		private void TextKeyDown(object sender, KeyEventArgs e)
		{
			TextBox tb = sender as TextBox;
			if (tb != null)
			{
				switch (e.Key)
				{
					// Return accepts the typed value, while Escape puts currentValue back without
					// storing it.
					case Key.Return:
						this.ValidateAndStore(tb);
						tb.SelectAll();
						break;

					case Key.Escape:
						this.ValidateAndStore(tb, true);
						tb.SelectAll();
						break;

					default:
						break;
				}
			}
		}
		private void TextKeyPreviewDown(object sender, KeyEventArgs e)
		{
			TextBox tb = sender as TextBox;
			if (tb != null)
			{
				// The key is marked handled first and released in the default case, so every key
				// other than Up and Down reaches the text box.
				e.Handled = true;
				switch (e.Key)
				{
					case Key.Up:
						currentField = tb;
						this.UpdateSelection(TimePicker.Direction.Up);
						break;

					case Key.Down:
						currentField = tb;
						this.UpdateSelection(TimePicker.Direction.Down);
						break;

					default:
						e.Handled = false;
						break;
				}
			}
		}
		private void ComboKeyDown(object sender, KeyEventArgs e)
		{
			ComboBox cb = sender as ComboBox;
			if (cb != null)
			{
				switch (e.Key)
				{
					case Key.Return:
						this.ValidateAndStore(cb);
						break;

					case Key.Escape:
						this.ValidateAndStore(cb, true);
						break;

					default:
						break;
				}
			}
		}
		/// <summary>
		/// Steps the current part by one, wrapping at the ends, and stores the result at once. In
		/// 12-hour mode, 12 up gives 1 and 1 down gives 12; for minutes, 59 up gives 00. Text that
		/// does not parse is left as it is.
		/// </summary>
		private void UpdateSelection(TimePicker.Direction increment)
		{
			if (currentField == tbHours)
			{
				int hr;
				if (int.TryParse(tbHours.Text, out hr))
				{
					switch (increment)
					{
						case TimePicker.Direction.Up:
							if ((++hr) > TextEntryMaxHour)
							{
								hr = TextEntryMinHour;
							}
							break;

						case TimePicker.Direction.Down:
							if ((--hr) < this.TextEntryMinHour)
							{
								hr = TextEntryMaxHour;
							}
							break;
					}

					this.UpdateControl(tbHours, hr, true);
					// eAMPM is not changed here, so stepping from 11 to 12 in PM stores 12:xx and
					// stepping from 12 to 1 stores 13:xx.
					this.StoreText(hr, true);
					tbHours.SelectAll();
				}
			}
			else if (currentField == tbMinutes)
			{
				int mn;
				if (int.TryParse(tbMinutes.Text, out mn))
				{
					int origMin = mn;
					switch (increment)
					{
						case TimePicker.Direction.Up:
							if ((++mn) > TextEntryMaxMinute)
							{
								mn = TextEntryMinMinute;
							}
							break;

						case TimePicker.Direction.Down:
							if ((--mn) < TextEntryMinMinute)
							{
								mn = TextEntryMaxMinute;
							}
							break;
					}

					if (mn != origMin)
					{
						this.UpdateControl(tbMinutes, mn, false);
					}

					if (mn != SelectedTime.Minutes)
					{
						this.StoreText(mn, false);
					}
					tbMinutes.SelectAll();
				}
			}
			else if (currentField == cbAMPM)
			{
				// Up and down both toggle the half-day: AM becomes PM, and PM or no selection
				// becomes AM.
				int ampmIndex = 0;

				if (cbAMPM.SelectedIndex == (int)TimePicker.AMPM.PM)
				{
					ampmIndex = 0;
				}
				else if (cbAMPM.SelectedIndex == (int)TimePicker.AMPM.AM)
				{
					ampmIndex = 1;
				}

				cbAMPM.SelectedIndex = ampmIndex;
				eAMPM = (AMPM)ampmIndex;
				StoreCombo(ampmIndex);
			}
		}
		private void TextGotFocus(object sender, RoutedEventArgs e)
		{
			TextBox tb = sender as TextBox;
			if (tb != null)
			{
				currentField = tb;
				// Text that does not parse falls back to the field's minimum: 1 for 12-hour hours,
				// 0 for 24-hour hours and for minutes.
				if (!Int32.TryParse(tb.Text, out currentValue))
				{
					currentValue = (tb == tbHours)
						? TextEntryMinHour : TextEntryMinMinute;
				}

				tb.SelectAll();
			}
		}
		private void TextLostFocus(object sender, RoutedEventArgs e)
		{
			TextBox tb = sender as TextBox;
			// Validation runs only while this box is still the current field, and currentField is
			// cleared before it runs.
			if (tb != null && tb == currentField)
			{
				currentField = null;
				this.ValidateAndStore(tb);
			}
		}

		private void TextPreviewLeftButtonDown(object sender, RoutedEventArgs e)
		{
			TextBox tb = sender as TextBox;
			if (tb != null)
			{
				if (!tb.IsFocused)
				{
					tb.Focus();
					e.Handled = true;
				}
			}
		}
		private void ComboGotFocus(object sender, RoutedEventArgs e)
		{
			ComboBox cb = sender as ComboBox;
			if (cb != null)
			{
				currentField = cb;
				int selectedIndex = cb.SelectedIndex;
				// A combo box with no selection records 0 (AM) as its fallback.
				currentValue = (selectedIndex < 0) ? 0 : selectedIndex;
			}
		}
		private void ComboLostFocus(object sender, RoutedEventArgs e)
		{
			ComboBox cb = sender as ComboBox;
			if (cb != null && cb == currentField)
			{
				currentField = null;
				if (currentValue < 0)
				{
					currentValue = 0;
				}
				this.ValidateAndStore(cb);
			}
		}
		private void IncrementSelection(object sender, RoutedEventArgs e)
		{
			// With no current part, focusing the hours box lets TextGotFocus set currentField, so
			// the step then applies to hours.
			if (currentField == null && tbHours != null)
			{
				tbHours.Focus();
			}

			if (currentField != null)
			{
				this.UpdateSelection(TimePicker.Direction.Up);
			}
		}
		private void DecrementSelection(object sender, RoutedEventArgs e)
		{
			if (currentField == null && tbHours != null)
			{
				tbHours.Focus();
			}

			if (currentField != null)
			{
				this.UpdateSelection(TimePicker.Direction.Down);
			}
		}

		private void ValidateAndStore(TextBox selectedBox)
		{
			ValidateAndStore(selectedBox, false);
		}
		/// <summary>
		/// First clamps an out-of-range currentValue to the minimum. The typed value is then kept
		/// unless bReset is set or the text does not parse or is out of range; in those cases
		/// currentValue is used instead. Example with 12-hour hours and currentValue 5: typing 13
		/// shows 5 and stores 5, and Escape shows 5 and stores nothing.
		/// </summary>
		private void ValidateAndStore(TextBox selectedBox, bool bReset)
		{
			int orgValue;

			bool bIsHour = (selectedBox == tbHours);
			int minValue, maxValue;
			if (selectedBox == tbHours)
			{
				minValue = TextEntryMinHour;
				maxValue = TextEntryMaxHour;
			}
			else
			{
				minValue = TextEntryMinMinute;
				maxValue = TextEntryMaxMinute;
			}

			bool bValueValid = (currentValue <= maxValue && currentValue >= minValue);

			if ( currentValue > maxValue || currentValue < minValue)
			{
				currentValue = minValue;
			}

			if ( bReset
				|| ! int.TryParse(selectedBox.Text, out orgValue)
				|| orgValue > maxValue
				|| orgValue < minValue )
			{
				orgValue = currentValue;
			}
			this.UpdateControl(selectedBox, orgValue, bIsHour);

			if (!bReset)
			{
				// update new datetime value, but only if we're accepting this
				// entry. If we're rejecting the entry, then we don't want to update.
				this.StoreText(orgValue, bIsHour);
			}
		}
		private void UpdateControl(TextBox selectedBox, int value, bool bIsHours)
		{
			// Minutes and 24-hour hours are padded to two digits, as in "07"; 12-hour hours are
			// not, as in "7".
			bool b0Prefix = (!bIsHours) || bUse24HourTime;
			if (b0Prefix)
			{
				selectedBox.Text = string.Format("{0:00}", value);
			}
			else
			{
				selectedBox.Text = string.Format("{0:0}", value);
			}
		}

		/// <summary>
		/// Writes a displayed value into SelectedTime and keeps the other parts of the time. In
		/// 12-hour mode the hour is taken modulo 12 and has 12 added when eAMPM is PM, so 12 AM
		/// gives 0, 12 PM gives 12 and 3 PM gives 15. SelectedTime is set only when the value
		/// actually changes.
		/// </summary>
		private void StoreText(int value, bool bIsHours)
		{
			if (bIsHours)
			{
				int newHrs = value;
				if (!bUse24HourTime)
				{
					newHrs = newHrs % max12Hour;
					if (eAMPM == AMPM.PM)
					{
						newHrs += max12Hour;
					}
				}

				if (newHrs != SelectedTime.Hours)
				{
					SelectedTime = new TimeSpan(
						newHrs, SelectedTime.Minutes, SelectedTime.Seconds);
				}
			}
			else if (value != SelectedTime.Minutes)
			{
				SelectedTime = new TimeSpan(
					SelectedTime.Hours, value, SelectedTime.Seconds);
			}
		}

		private void ValidateAndStore(ComboBox selectedBox)
		{
			ValidateAndStore(selectedBox, false);
		}
		/// <summary>
		/// Escape, or a combo box with no selection, falls back to currentValue. Only a call
		/// without reset stores the half-day.
		/// </summary>
		private void ValidateAndStore(ComboBox selectedBox, bool bReset)
		{
			int ix = selectedBox.SelectedIndex;
			if (bReset || ix < 0)
			{
				ix = currentValue;
			}

			selectedBox.SelectedIndex = ix;
			if (!bReset)
			{
				this.StoreCombo(ix);
			}
		}
		/// <summary>
		/// Recomputes the hour in the chosen half-day: index 0 means AM and any positive index
		/// means PM. For example, 15:00 with index 0 becomes 3:00, and 3:00 with index 1 becomes
		/// 15:00.
		/// </summary>
		private void StoreCombo(int ix)
		{
			int newHrs = SelectedTime.Hours % max12Hour;
			if (ix > 0)
			{
				newHrs += max12Hour;
			}

			if (newHrs != SelectedTime.Hours)
			{
				SelectedTime = new TimeSpan(
					newHrs, SelectedTime.Minutes, SelectedTime.Seconds);
			}
		}

		#endregion

		#region Properties

		[System.Windows.Localizability(System.
			Windows.LocalizationCategory.Ignore)]
		public TimeSpan SelectedTime
		{
			get { return DependencyObjectExtensions.SafeGetValue<TimeSpan>(this, SelectedTimeProperty); }
			set { SetValue(SelectedTimeProperty, value); }
		}
		private static void SelectedTimePropertyChanged(
			DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			TimePicker tpk = (TimePicker)sender;
			TimeSpan ts = (TimeSpan)e.NewValue;

			if (tpk.tbHours != null)
			{
				// Maps 24-hour hours to the 12-hour display: 0 gives 12, 13 gives 1, and 12 stays
				// 12.
				int newHrs = (tpk.bUse24HourTime)
                    ? ts.Hours
                    : ((ts.Hours + 11) % 12) + 1;
				tpk.UpdateControl(tpk.tbHours, newHrs, true);
			}

			if (tpk.tbMinutes != null)
			{
				tpk.UpdateControl(tpk.tbMinutes, ts.Minutes, false);
			}

			// eAMPM is kept even without the combo, as later hour entries use it as their half-day.
			tpk.eAMPM = (ts.Hours < max12Hour) ? AMPM.AM : AMPM.PM;
			if (tpk.cbAMPM != null)
			{
				tpk.cbAMPM.SelectedIndex = (int)tpk.eAMPM;
			}
		}

		[System.Windows.Localizability(System.
			Windows.LocalizationCategory.Ignore)]
		public bool Use24HourTime
		{
			get { return DependencyObjectExtensions.SafeGetValue<bool>(this, Use24HourTimeProperty); }
			set { SetValue(Use24HourTimeProperty, value); }
		}
		private static void Use24HourTimePropertyChanged(
			DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			TimePicker tpk = (TimePicker)sender;
			bool b24Hour = (bool)e.NewValue;
			// Compares against the private copy, so setting the same value again does nothing.
			// Only the hours box is redrawn, and SelectedTime itself is left unchanged.
			if (tpk.bUse24HourTime != b24Hour)
			{
				// toggle prompt behavior for hours

				int newHrs = tpk.SelectedTime.Hours;

				tpk.bUse24HourTime = b24Hour;
				if (!b24Hour)
				{
					newHrs = ((newHrs + 11) % 12) + 1;
				}

				if (tpk.tbHours != null)
				{
					tpk.UpdateControl(tpk.tbHours, newHrs, true);
				}
			}
		}

		#endregion

		#region Constructors

		static TimePicker()
		{
			// This OverrideMetadata call tells the system that this element wants to 
			// provide a style that is different than its base class.
			DefaultStyleKeyProperty.OverrideMetadata(
				typeof(TimePicker),
				new FrameworkPropertyMetadata(typeof(TimePicker)));
		}

		#endregion
	}



}
