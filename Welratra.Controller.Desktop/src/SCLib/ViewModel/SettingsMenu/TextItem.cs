/*
 * Edits a string setting with apply/cancel behaviour. The value is read from the browse item's
 * string property and checked against a validator taken from its first property. On save it is
 * written into the action's property bag under SCACTN_PROP_SETTINGSUSERINPUT before the action
 * runs. A last-sent copy prevents resending an unchanged value while the action is still running.
 */
using Welratra.SCLib.Interop;
using System;
using System.Diagnostics.Contracts;
using System.Windows;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
	public class TextItem : ApplyCancelSettingsItem<string>
	{
		private string lastSentValue;

		protected override string ExtractValueFromBrowse( SCISettingsProperty sp )
		{
			var p = sp.QueryInterface<SCIStringSettingsProperty>();
			return p.getValue();
		}

		protected override void SaveCurrentItem()
		{
			// Null or empty values throw; IsValid rejects the same values.
			if ( string.IsNullOrEmpty( this.Value ) )
			{
				throw new InvalidOperationException();
			}
			// Example: saving "abc" twice while the first action still runs sends it once. A
			// different value, or a finished action, sends again.
			if ( this.IsActionRunning() && this.lastSentValue == this.Value )
			{
				return;
			}

			var action = GetNoArgsAction();

			if ( action != null )
			{
				var properties = action.getPropertyBag();
				if ( properties != null )
				{
					properties.setStrProp( sclib.SCACTN_PROP_SETTINGSUSERINPUT, this.Value );
				}

				Welratra.Controller.Desktop.Actions.DisplayMessagePopupAction.SuppressAnyMessagePopupsFromThisAction( action );
				this.lastSentValue = this.Value;
				this.PerformAction( action );
			}
		}

		[Pure]
		protected override bool IsLegal( string value )
		{
			var validator = this.InputValidator;
			// With no validator, every string is legal.
			return validator == null || validator.isValid( value );
		}

		public int MaxLength
		{
			get
			{
				SCIStringInput stringInputOfBrowse = this.InputValidator;

				if ( stringInputOfBrowse != null )
				{
					return stringInputOfBrowse.getMaxNumChars();
				}
				return 0;
			}
		}

		private SCIStringInput InputValidator
		{
			get
			{
				SCISettingsBrowseItem bi =
					this.BrowseItem != null ? this.BrowseItem.QueryInterface<SCISettingsBrowseItem>() : null;
				// Only property 0 is consulted. A string-from-list validator takes precedence over
				// a plain string validator, and any null step yields null.
				SCISettingsProperty sp = bi != null ? bi.getProperty( 0 ) : null;
				SCIStringFromListSettingsProperty stringFromList =
					sp != null ? sp.QueryInterface<SCIStringFromListSettingsProperty>() : null;
				SCIStringSettingsProperty stringSp = sp != null ? sp.QueryInterface<SCIStringSettingsProperty>() : null;
				SCIStringInput validator = stringFromList != null
					? stringFromList.getValidator()
					: (stringSp != null ? stringSp.getValidator() : null);
				return validator;
			}
		}

		protected override void FocusControl( Window sender, Control control )
		{
			var textControl = control as TextBox;
			if ( textControl == null && control != null && control.Template != null )
			{
				// For a control that is not a TextBox, such as an editable ComboBox, the inner
				// TextBox is found by its template part name.
				textControl = control.Template.FindName( "PART_EditableTextBox", control ) as TextBox;
			}

			if ( textControl != null )
			{
				textControl.SelectAll();
			}
		}

		public override bool IsValid
		{
			get
			{
				return !string.IsNullOrEmpty( this.Value ) && this.IsLegal( this.Value );
			}
		}
	}
}
