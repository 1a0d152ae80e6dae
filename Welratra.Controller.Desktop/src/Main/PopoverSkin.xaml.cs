/*
 * Hosts popovers on the canvas named PART_canvas in its template and closes them when the window
 * sees a mouse press outside them or the Escape key. RegisterPopover subscribes to each popover's
 * open-state and focus events, adds it to the canvas if the template has already been applied, and
 * keeps it in a list that the closing methods walk. When a popover's IsOpen turns false, its fade
 * target's opacity runs from 1 to 0 over 0.2 seconds, and the popover is collapsed when that fade
 * completes. Reopening clears the opacity animation and shows it at once. OnApplyTemplate has to
 * run before RegisterPopover, or the popover is tracked but never placed on the canvas.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Welratra.Controller.Desktop.Main
{
    [TemplatePart(Name = "PART_canvas", Type = typeof(Canvas))]
    public class PopoverSkin : Control
    {
        public PopoverSkin()
        {
        }

        /// <summary>
        /// Points the default style key at this type, so its template comes from the style keyed by
        /// PopoverSkin.
        /// </summary>
        static PopoverSkin()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PopoverSkin),
                new FrameworkPropertyMetadata(typeof(PopoverSkin)));
        }

        private Canvas canvas;
        /// <summary>
        /// Every registered popover, in registration order; it is never pruned, so closed popovers
        /// stay listed and are reopened in place.
        /// </summary>
        private List<PopoverControl> controls = new List<PopoverControl>();

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Stays null if the template has no Canvas with that name, and RegisterPopover then
            // skips adding children.
            this.canvas = this.Template.FindName("PART_canvas", this) as Canvas;
        }

        /// <summary>
        /// Returns true when an open popover's ControlToFocusOnClose is under the pointer, which is
        /// the control that opened it. If the pointer is over no popover, all popovers that may
        /// close are closed first, so this can happen in the same call that returns true.
        /// </summary>
        public bool WindowPreviewingMouseDown(MouseButtonEventArgs e)
        {
            bool mouseOverAnyPopover = false;
            bool popoverOnClickOpen = false;
            foreach (PopoverControl control in this.controls)
            {
                if (control.IsMouseOver)
                {
                    mouseOverAnyPopover = true;
                }

                if (control.IsOpen && control.ControlToFocusOnClose != null && control.ControlToFocusOnClose.IsMouseOver)
                {
                    popoverOnClickOpen = true;
                }
            }

            if (!mouseOverAnyPopover)
            {
                CloseAllPopovers();
            }

            return popoverOnClickOpen;
        }

        public bool ConsumesKey(KeyEventArgs e)
        {
            bool consumed = false;

            if (e.Key == Key.Escape)
            {
                // Escape counts as consumed only if at least one popover actually closed; with
                // nothing open it passes on.
                consumed = this.CloseAllPopovers();
            }

            return consumed;
        }

        public bool CloseAllPopovers()
        {
            bool closedPopovers = false;
            foreach (PopoverControl control in this.controls)
            {
                // Popovers with StaysOpen set are left alone, so the result can be false even
                // while popovers remain open.
                if (control != null && !control.StaysOpen && control.IsOpen)
                {
                    control.IsOpen = false;
                    closedPopovers = true;
                }
            }

            return closedPopovers;
        }

		private PopoverControl closingControl = null;
		private FrameworkElement closingAnimatedControl = null;

		private Storyboard fadeOut = null;

        public void RegisterPopover(PopoverControl control)
        {
            control.IsOpenChanged += control_IsOpenChanged;
            control.LostFocus += control_LostFocus;
            // A popover registered while closed starts collapsed, matching the state the fade-out
            // would leave it in.
            control.Visibility = control.IsOpen ? Visibility.Visible : Visibility.Collapsed;

            if (this.canvas != null)
            {
                this.canvas.Children.Add(control);
            }

            this.controls.Add(control);
			
        }

		void control_LostFocus(object sender, RoutedEventArgs e)
		{
			PopoverControl control = sender as PopoverControl;
			if (control != null)
			{
				// LostFocus also fires when focus moves between children, so it closes only once
				// focus has left the popover's whole subtree.
				if (!control.IsKeyboardFocusWithin)
				{
					control.IsOpen = false;
				}
			}
		}

		void control_IsOpenChanged(object sender, EventArgs e)
        {
			PopoverControl control = sender as PopoverControl;
			FrameworkElement target = null;
			if (control != null)
			{
				// The fade can target a child element, such as an inner grid, instead of the whole
				// popover.
				if (control.ControlForFadeAnimation != null)
				{
					target = control.ControlForFadeAnimation;
				}
				else
				{
					target = control;
				}

				if (target != null)
				{
					if (!control.IsOpen)
					{
						fadeOut = new Storyboard();

						DoubleAnimationUsingKeyFrames animation = new DoubleAnimationUsingKeyFrames();

						DoubleKeyFrameCollection keyframes = new DoubleKeyFrameCollection();

						// Opacity goes from 1.0 at 0 s to 0.0 at 0.2 s, with linear interpolation
						// between them.
						keyframes.Add(new LinearDoubleKeyFrame(1.0, KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.0))));
						keyframes.Add(new LinearDoubleKeyFrame(0.0, KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.2))));

						if (keyframes.CanFreeze)
						{
							keyframes.Freeze();
						}

						animation.KeyFrames = keyframes;

						Storyboard.SetTarget(animation, target);
						Storyboard.SetTargetProperty(animation, new PropertyPath("(UIElement.Opacity)"));

						TimelineCollection timelineCollection = new TimelineCollection() {
							animation
						};

						if (timelineCollection.CanFreeze)
						{
							timelineCollection.Freeze();
						}

						fadeOut.Children = timelineCollection;

						// These locals are captured so the Completed handler can tell whether a
						// newer fade has since replaced this one in the fadeOut field.
						Storyboard storyboard = fadeOut;
						PopoverControl closing = control;
						fadeOut.Completed += (s, args) =>
						{
							// Visibility is recomputed rather than forced to Collapsed, so a
							// popover reopened during the fade stays visible.
							closing.Visibility = closing.IsOpen ? Visibility.Visible : Visibility.Collapsed;
							// Only the latest fade clears the shared fields; an older fade
							// finishing late leaves the newer fade's state alone.
							if (fadeOut == storyboard)
							{
								closingControl = null;
								closingAnimatedControl = null;
								fadeOut = null;
							}
						};

						fadeOut.Begin();

						closingControl = control;
						closingAnimatedControl = target;
					}
					else
					{
						// Passing null removes the running opacity animation, so the value set
						// next is not overridden by the fade's held 0.0.
						target.BeginAnimation(UIElement.OpacityProperty, null);
						target.Opacity = 1.0;
						control.Visibility = Visibility.Visible;
					}
				}
			}
		}

		void fadeOut_Completed(object sender, EventArgs e)
		{
			if (closingControl != null && fadeOut != null)
			{				
				closingControl.Visibility = closingControl.IsOpen ? Visibility.Visible : Visibility.Collapsed;
				fadeOut.Completed -= fadeOut_Completed;
				closingControl = null;
				closingAnimatedControl = null;
				fadeOut = null;
			}
		}
    }
}
