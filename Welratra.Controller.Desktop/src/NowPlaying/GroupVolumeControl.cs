/*
 * Shows the group mute and volume part from the template inline, plus a popover created on first
 * use that takes over that part's role while open. While the popover is open, the inline part is
 * hidden and its DataContext cleared. When the popover closes, the inline part is bound to
 * "GroupVolume" again. When PopupShouldDisplay is true, focus or a mouse press (except on the mute
 * button) opens the popover. Space or Return toggles it and Escape closes it. On opening by key,
 * keyboard focus moves to the slider of the popover's own copy of the control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.NowPlaying
{
	[TemplatePart(Name = "PART_GroupMuteVolume", Type = typeof(MuteVolumeControl))]
	public class GroupVolumeControl : Control
	{
		#region Private Members

		/// <summary>
		/// Null until the Popover getter first runs. Handlers that must not create the popover test
		/// this field instead of the property.
		/// </summary>
		private GroupVolumePopover popover;
		private PopoverSkin popoverSkin;
		private MuteVolumeControl groupMuteVolume;

		#endregion Private Members

		#region Properties

		public GroupVolumePopover Popover
		{
			get
			{
				// Built on first access and given this control's DataContext and the open-state
				// handler.
				if (popover == null)
				{
					popover = new GroupVolumePopover();
					popover.DataContext = this.DataContext;
					popover.IsTabStop = false;
					popover.Focusable = false;
					popover.IsOpenChanged += popover_IsOpenChanged;
					if (popoverSkin != null)
					{
						// The popover is registered with the skin here or in the PopoverSkin
						// setter, whichever of the two is set second.
						popoverSkin.RegisterPopover(popover);
					}
				}
				return popover;
			}
		}

		public PopoverSkin PopoverSkin
		{
			get { return popoverSkin; }
			set
			{
				if (popoverSkin != value)
				{
					popoverSkin = value;
					if (popoverSkin != null && popover != null)
					{
						popoverSkin.RegisterPopover(popover);
					}
				}
			}
		}

		public MuteVolumeControl GroupMuteVolume
		{
			get { return groupMuteVolume; }
		}

		#endregion Properties

		static GroupVolumeControl()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(GroupVolumeControl), new FrameworkPropertyMetadata(typeof(GroupVolumeControl)));
		}
		
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// The template may lack the part, so every later use checks groupMuteVolume for null.
			groupMuteVolume = Template.FindName("PART_GroupMuteVolume", this) as MuteVolumeControl;

			if (groupMuteVolume != null)
			{
				groupMuteVolume.IsTabStop = false;
				groupMuteVolume.Focusable = false;
				groupMuteVolume.MouseEnter += groupMuteVolume_MouseEnter;
				groupMuteVolume.MouseLeave += groupMuteVolume_MouseLeave;
				groupMuteVolume.KeyDown += groupMuteVolume_KeyDown;
			}

			if (popover != null)
			{
				popover.DataContext = this.DataContext;
			}

			// From now on, DataContext changes are passed on to the popover and to the inline
			// part.
			this.DataContextChanged += GroupVolumeControl_DataContextChanged;
		}

		private void groupMuteVolume_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Space || e.Key == Key.Return)
			{
				// Opening through the property creates the popover if it does not exist yet.
				Popover.IsOpen = !Popover.IsOpen;
				if (Popover.IsOpen)
				{
					var muteVolumeControl = Popover.PART_GroupMuteVolume_Copy;
					if (muteVolumeControl != null)
					{
						// A popover that has just opened may not have loaded its copy yet, so
						// focusing the slider waits for Loaded.
						if (!muteVolumeControl.IsLoaded)
						{
							muteVolumeControl.Loaded += PART_GroupMuteVolume_Copy_Loaded;
						}
						else if (muteVolumeControl.Slider != null)
						{
							muteVolumeControl.Slider.Focus();
							Keyboard.Focus(muteVolumeControl.Slider);
						}
					}
				}
			}
			else if (e.Key == Key.Escape && popover != null)
			{
				// Reads the field so that Escape never creates a popover just to close it.
				if (popover.IsOpen)
				{
					Popover.IsOpen = false;					
				}
			}
		}

		private void PART_GroupMuteVolume_Copy_Loaded(object sender, RoutedEventArgs e)
		{
			MuteVolumeControl muteVolumeControl = e.Source as MuteVolumeControl;
			if (muteVolumeControl != null)
			{
				muteVolumeControl.Loaded -= PART_GroupMuteVolume_Copy_Loaded; // only fire once.
				if (muteVolumeControl.Slider != null)
				{
					muteVolumeControl.Slider.Focus();
					Keyboard.Focus(muteVolumeControl.Slider);
				}
			}
		}

		private void GroupVolumeControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (popover != null)
			{
				popover.DataContext = this.DataContext;
			}

			if (groupMuteVolume != null)
			{
				AssignDataContextForGroupMuteVolume();
			}
		}

		void popover_IsOpenChanged(object sender, EventArgs e)
		{
			if (groupMuteVolume != null)
			{
				AssignDataContextForGroupMuteVolume();
				if (groupMuteVolume.Slider != null && groupMuteVolume.Slider.Thumb != null)
				{
					// This is here because the wiring up of this event declares it mid-drag which means that we will snap to the position of the thumb.
					groupMuteVolume.Slider.Thumb.SetPressedState(false);
				}
			}
		}

		private void AssignDataContextForGroupMuteVolume()
		{
			// Hidden rather than Collapsed, so the inline part keeps its layout space while the
			// popover shows the volume.
			if (popover != null && popover.IsOpen)
			{
				// The popover has taken this instance over as the visual control; get it off there properly.
				groupMuteVolume.DataContext = null;
				groupMuteVolume.Visibility = Visibility.Hidden;
			}
			else
			{
				// Resolved against the DataContext that the part inherits from this control, so it
				// follows later DataContext changes.
				groupMuteVolume.SetBinding(DataContextProperty, new Binding("GroupVolume"));
				groupMuteVolume.Visibility = Visibility.Visible;
			}
		}

		protected override void OnGotFocus(RoutedEventArgs e)
		{
			base.OnGotFocus(e);
			if (PopupShouldDisplay)
			{
				Popover.IsOpen = true;
			}
		}

		protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
		{
			bool mouseIsOverMuteButton = false;

			// Reset on each press and set again only when the press lands on the slider thumb.
			Popover.OpenedFromThumb = false;

			if (groupMuteVolume != null)
			{
				if (groupMuteVolume.Slider != null && groupMuteVolume.Slider.Thumb != null && groupMuteVolume.Slider.Thumb.IsMouseOver)
				{
					Popover.OpenedFromThumb = true;
				}
				if (groupMuteVolume.MuteButton != null && groupMuteVolume.MuteButton.IsMouseOver)
				{
					mouseIsOverMuteButton = true;
				}
			}

			// A press on the mute button mutes without opening the popover.
			if (PopupShouldDisplay && !mouseIsOverMuteButton)
			{
				Popover.IsOpen = true;
			}

			base.OnPreviewMouseDown(e);
		}

		private void groupMuteVolume_MouseEnter(object sender, MouseEventArgs e)
		{
			// Keeps the popover open while the pointer is over the inline part, and lets it close
			// once the pointer leaves.
			Popover.StaysOpen = true;
		}

		private void groupMuteVolume_MouseLeave(object sender, MouseEventArgs e)
		{
			Popover.StaysOpen = false;
		}

		[Localizability(LocalizationCategory.Ignore)]
		public bool PopupShouldDisplay
		{
			get { return this.SafeGetValue<bool>(PopupShouldDisplayProperty); }
			set { this.SetValue(PopupShouldDisplayProperty, value); }
		}

		/// <summary>
		/// Defaults to true, so the popover opens on focus and on press unless a binding turns this
		/// off.
		/// </summary>
		public static readonly DependencyProperty PopupShouldDisplayProperty =
			DependencyProperty.Register("PopupShouldDisplay", typeof(bool), typeof(GroupVolumeControl), new UIPropertyMetadata(true, OnPopupShouldDisplayChanged));

		private static void OnPopupShouldDisplayChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			GroupVolumeControl groupVolumeControl = o as GroupVolumeControl;
			if (groupVolumeControl != null)
			{
				groupVolumeControl.PopupShouldDisplayChanged();
			}
		}

		private void PopupShouldDisplayChanged()
		{
			// Turning the property off closes a popover that already exists; turning it on does
			// not open one.
			if (popover != null)
			{
				if (PopupShouldDisplay == false)
				{					
					Popover.IsOpen = false;
				}
			}
		}
	}
}
