/*
 * Runs the group volume popover. When the popover opens, it plays the FadeIn storyboard from its
 * resources and reports the view as open to app reporting; when it closes, it reports the view as
 * closed. Mouse wheel input over the volume control is forwarded to the main scroll viewer
 * whenever its scroll bar shows. On the first mouse move after each opening, if OpenedFromThumb is
 * set, it raises a synthetic left-button press on the slider thumb. The firstDragCheck flag is
 * reset on every open, so that press happens at most once per opening.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Welratra.Controller.Desktop.Main;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.NowPlaying
{
    public partial class GroupVolumePopover : PopoverControl
    {
        public GroupVolumePopover()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(GroupVolumePopover_Loaded);
            this.IsOpenChanged += new EventHandler(GroupVolumePopover_IsOpenChanged);
            // Hands the grid to the base PopoverControl as its fade target.
            this.ControlForFadeAnimation = this.grid;
        }

        /// <summary>
        /// When true, the first mouse move after opening raises a synthetic left-button press on
        /// the volume slider's thumb.
        /// </summary>
        public bool OpenedFromThumb { get; set; }

        void GroupVolumePopover_IsOpenChanged(object sender, EventArgs e)
        {
            if (IsOpen)
            {
                // Before the control is loaded, the Loaded handler starts the fade instead, so
                // whichever of the two events comes last begins it.
                if (this.IsLoaded)
                {
                    fadeIn = this.Resources["FadeIn"] as Storyboard;
                    if (fadeIn != null)
                    {
                        fadeIn.Begin();
                    }
                }
                // Re-arms the one-shot synthetic thumb press for this opening.
                firstDragCheck = false;
                sclib.getAppReportingInstance().viewOpen(SCIAppReporting.SCViewID.GROUP_VOLUME);
            }
            else
            {
                sclib.getAppReportingInstance().viewClose(SCIAppReporting.SCViewID.GROUP_VOLUME);
            }
        }

        private void GroupVolumePopover_Loaded(object sender, RoutedEventArgs e)
        {
            // These handlers on the volume control are subscribed here, once the popover's named
            // parts are loaded.
            PART_GroupMuteVolume_Copy.Loaded += new RoutedEventHandler(PART_GroupMuteVolume_Copy_Loaded);
            PART_GroupMuteVolume_Copy.PreviewMouseMove += new MouseEventHandler(PART_GroupMuteVolume_Copy_PreviewMouseMove);
            if (IsOpen)
            {
                fadeIn = this.Resources["FadeIn"] as Storyboard;
                if (fadeIn != null)
                {
                    fadeIn.Begin();
                }
            }
        }

        private void MuteVolumeControl_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // scrolling CPU spikes
            if (mainScrollView.ComputedVerticalScrollBarVisibility == Visibility.Visible)
            {
                // Copies the device, timestamp and delta into a new MouseWheelEvent raised on the
                // scroll viewer. Marking the original preview event handled keeps the volume
                // control from also acting on the wheel.
                MouseWheelEventArgs args = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                args.RoutedEvent = UIElement.MouseWheelEvent;
                args.Source = sender;
                mainScrollView.RaiseEvent(args);
                e.Handled = true;
            }
        }

        void PART_GroupMuteVolume_Copy_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// False until the first mouse move after each opening; it is reset in the IsOpenChanged
        /// handler.
        /// </summary>
        bool firstDragCheck;

        private Storyboard fadeIn;

        void PART_GroupMuteVolume_Copy_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            //fake a mousedown on the thumb, something is not connecting so the drag event was not firing
            //this is my first firing of the mouse move after the PopOver is open, and it did not look like
            //the slider is getting the drag event for some reason
            if (!firstDragCheck)
            {
                firstDragCheck = true;
                if (PART_GroupMuteVolume_Copy.Slider != null && PART_GroupMuteVolume_Copy.Slider.Thumb != null && OpenedFromThumb)
                {
                    // The press uses Mouse.PrimaryDevice and the left button, with the thumb as
                    // both target and source.
                    PART_GroupMuteVolume_Copy.Slider.Thumb.RaiseEvent(new MouseButtonEventArgs(Mouse.PrimaryDevice, e.Timestamp, MouseButton.Left) { RoutedEvent = Mouse.MouseDownEvent, Source = PART_GroupMuteVolume_Copy.Slider.Thumb });
                }
            }
        }
    }
}
