/*
 * Provides a lookless control with two boolean dependency properties, fast-forward pressed and
 * rewind pressed, both false by default, for its template to bind to or trigger on. The static
 * constructor registers both properties and points the default style key at this type.
 */
using System.Windows;
using System.Windows.Controls;

using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.NowPlaying
{
	public class PinnedProgressControl : Control
	{
		public static readonly DependencyProperty IsFFPressedProperty;
		public static readonly DependencyProperty IsRWPressedProperty;

		static PinnedProgressControl()
		{
			// Basic setup for dependency properties
			IsFFPressedProperty = DependencyProperty.Register("IsFFPressed", typeof(bool),
				typeof(PinnedProgressControl), new UIPropertyMetadata(false));
			IsRWPressedProperty = DependencyProperty.Register("IsRWPressed", typeof(bool),
				typeof(PinnedProgressControl), new UIPropertyMetadata(false));
			
			// This is because WPF doesn't allow setting up a default style key in XAML.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(PinnedProgressControl),
				new FrameworkPropertyMetadata(typeof(PinnedProgressControl)));
		}

		#region Properties

		/// <summary>
		/// WPF bindings and XAML set the dependency property directly rather than through this
		/// wrapper, so logic placed in the accessors would be bypassed.
		/// </summary>
		public bool IsFFPressed
		{
			get { return this.SafeGetValue<bool>(IsFFPressedProperty); }
			set { SetValue(IsFFPressedProperty, value); }
		}

		public bool IsRWPressed
		{
			get { return this.SafeGetValue<bool>(IsRWPressedProperty); }
			set { SetValue(IsRWPressedProperty, value); }
		}

		#endregion
	}
}
