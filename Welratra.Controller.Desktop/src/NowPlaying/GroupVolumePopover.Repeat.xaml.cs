/*
 * Popover for group volume that fades in when opened and reports its open and close to the app
 * reporting service. PopoverSkin fades the inner grid out on close. Mouse wheel over the volume
 * control scrolls the surrounding scroll viewer when it has a visible scrollbar. When the popover
 * was opened from a slider thumb, the first mouse move after each opening sends a synthetic left
 * mouse-down to the popover's own slider thumb, so the drag carries on there.
 */
using System;
using System.Windows;
using Welratra.Controller.Desktop.Main;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.Utilities;
using System.Windows.Media.Animation;
using System.Windows.Input;

namespace Welratra.Controller.Desktop.NowPlaying
{
    public partial class GroupVolumePopover : PopoverControl
    {
        public GroupVolumePopover() 
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(GroupVolumePopover_Loaded);
            this.IsOpenChanged += new EventHandler(GroupVolumePopover_IsOpenChanged);

            // The closing fade in PopoverSkin animates this grid, not the whole popover.
            this.ControlForFadeAnimation = grid;
        }

        public bool OpenedFromThumb { get; set; }

        void GroupVolumePopover_IsOpenChanged(object sender, EventArgs e)
        {
            if (this.IsOpen)
            {
                // Before load the resources may not be ready, so the Loaded handler starts the
                // fade-in instead.
                if (this.IsLoaded)
                {
                    fadeIn = Resources["FadeIn"] as Storyboard;
                    if(fadeIn != null)
                    {
                        fadeIn.Begin();
                    }
                }
				// Re-arms the one-time thumb hand-off for each opening.
				firstDragCheck = false;
                sclib.getAppReportingInstance().viewOpen(SCIAppReporting.SCViewID.PopoverGroupVolume);
            }
            else
            {
                sclib.getAppReportingInstance().viewClose(SCIAppReporting.SCViewID.PopoverGroupVolume);
            }
            
        }
        

        private Storyboard fadeIn;
		private bool firstDragCheck = false;

        private void GroupVolumePopover_Loaded(object sender, RoutedEventArgs e)
        {
            this.PART_GroupMuteVolume_Copy.Loaded += new RoutedEventHandler(PART_GroupMuteVolume_Copy_Loaded);
			this.PART_GroupMuteVolume_Copy.PreviewMouseMove += new MouseEventHandler(PART_GroupMuteVolume_Copy_PreviewMouseMove);
            if (this.IsOpen)
            {
                fadeIn = Resources["FadeIn"] as Storyboard;
                if (fadeIn != null)
                {
                    fadeIn.Begin();
                }
            }
        }

        private void MuteVolumeControl_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // When the scroll viewer has no visible scrollbar, the wheel event is left to the
            // volume control.
            if (mainScrollView.ComputedVerticalScrollBarVisibility == System.Windows.Visibility.Visible)
            {
                // A fresh event is raised on the scroll viewer, and marking the preview handled
                // stops the wheel from also changing the volume.
                MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                eventArg.RoutedEvent = MouseWheelEvent;
                eventArg.Source = sender;
                mainScrollView.RaiseEvent(eventArg);
                e.Handled = true;
            }
        }

        private void PART_GroupMuteVolume_Copy_Loaded(object sender, RoutedEventArgs e)
        {
        }

		private void PART_GroupMuteVolume_Copy_PreviewMouseMove(object sender, MouseEventArgs e)
		{
			// Runs only for the first mouse move after opening; later moves leave the drag to the
			// slider.
			if (!firstDragCheck) 
			{
				firstDragCheck = true;
				if (this.PART_GroupMuteVolume_Copy.Slider != null && this.PART_GroupMuteVolume_Copy.Slider.Thumb != null && this.OpenedFromThumb)
				{
					ImageSliderThumb thumb = this.PART_GroupMuteVolume_Copy.Slider.Thumb;
					// The synthetic left-button press on the thumb lets the thumb take over as if
					// the user had pressed it.
					MouseButtonEventArgs args1 = new MouseButtonEventArgs(Mouse.PrimaryDevice, e.Timestamp, MouseButton.Left);
					args1.RoutedEvent = Mouse.MouseDownEvent;
					args1.Source = PART_GroupMuteVolume_Copy.Slider.Thumb;
					thumb.RaiseEvent(args1);							
				}
			            
			}
		}
    }
}
