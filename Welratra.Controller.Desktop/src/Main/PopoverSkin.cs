/*
 * Hosts popover controls on a templated canvas, keeps a list of them, and closes the ones not
 * marked StaysOpen when a mouse press lands outside every popover or Escape is pressed.
 * Registration hooks each popover's IsOpenChanged and LostFocus events, so opening or closing any
 * of them runs through one handler that fades it in or out. Closing starts a 0.2 second opacity
 * storyboard and collapses the popover when it completes, while opening cancels any fade and shows
 * it at full opacity. The canvas comes from the template, so a popover is added to it only if
 * RegisterPopover runs after OnApplyTemplate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Welratra.Controller.Desktop.Main
{
    [TemplatePart(Name = "PART_canvas", Type = typeof(Canvas))]
    public class PopoverSkin : Control
    {
        static PopoverSkin()
        {
            // Points the default style key at this type, so the theme style for PopoverSkin
            // supplies the template that holds PART_canvas.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PopoverSkin), new FrameworkPropertyMetadata(typeof(PopoverSkin)));
        }

        #region TemplatePart declarations
        private Canvas canvas;
        #endregion

        /// <summary>
        /// Every registered popover, in registration order; entries are added and never removed,
        /// and nothing checks for duplicates, so registering twice attaches the handlers twice.
        /// </summary>
        private List<PopoverControl> controls = new List<PopoverControl>();

        #region Common overrides
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The as-cast leaves canvas null when the template has no Canvas named PART_canvas,
            // and RegisterPopover then skips adding to it.
            this.canvas = this.Template.FindName("PART_canvas", this) as Canvas;
        }
        #endregion

        #region IPopoverHost
        public bool WindowPreviewingMouseDown(MouseButtonEventArgs e)
        {
            // Both flags are computed over all popovers before anything closes, so the proxy check
            // sees the open state at the moment of the press. Example: a press on the
            // ControlToFocusOnClose of an open popover, outside every popover, sets proxyFound,
            // closes all non-StaysOpen popovers and returns true.
            bool foundInsideMouse = false;
            bool proxyFound = false;
            foreach (PopoverControl next in this.controls)
            {
                if (next.IsMouseOver)
                {
                    foundInsideMouse = true;
                }
                if (next.IsOpen && next.ControlToFocusOnClose != null &&
                    next.ControlToFocusOnClose.IsMouseOver)
                {
                    proxyFound = true;
                }
            }
            if (!foundInsideMouse)
            {
                this.CloseAllPopovers();
            }
            return proxyFound;
        }

        public bool ConsumesKey(KeyEventArgs e)
        {
            // The && short-circuits, so CloseAllPopovers runs only for Escape, and the key counts
            // as consumed only when at least one popover was actually closed; Escape with nothing
            // open returns false.
            return e.Key == Key.Escape && this.CloseAllPopovers();
        }

        // Return whether any open popovers were closed
        public bool CloseAllPopovers()
        {
            bool didClose = false;
            foreach (PopoverControl next in this.controls)
            {
                // Null entries and popovers with StaysOpen set are skipped. Example: one open
                // StaysOpen popover, one open ordinary popover and one closed popover give one
                // close and a true result.
                if (next != null && !next.StaysOpen && next.IsOpen)
                {
                    next.IsOpen = false;
                    didClose = true;
                }
            }
            return didClose;
        }
        #endregion

        #region IPopoverSkin
        public void RegisterPopover(PopoverControl control)
        {
            control.IsOpenChanged += new EventHandler(this.control_IsOpenChanged);
            control.LostFocus += new RoutedEventHandler(control_LostFocus);
            // Visibility starts in step with IsOpen; afterwards the IsOpenChanged handler and its
            // fade completion keep it in step.
            control.Visibility = control.IsOpen ? Visibility.Visible : Visibility.Collapsed;
            if (this.canvas != null)
            {
                this.canvas.Children.Add(control);
            }
            this.controls.Add(control);
        }

        void control_LostFocus(object sender, RoutedEventArgs e)
        {
            PopoverControl c = sender as PopoverControl;
            // LostFocus is a routed event that also reaches the popover when an inner element
            // loses focus; the IsKeyboardFocusWithin check keeps it open while focus only moves
            // between elements inside it.
            if (c != null && !c.IsKeyboardFocusWithin)
            {
                c.IsOpen = false;
            }
        }

        /// <summary>
        /// The popover whose fade-out started most recently; fadeOut_Completed uses it and then
        /// clears it.
        /// </summary>
        private PopoverControl closingControl;
        private FrameworkElement closingAnimatedControl;

        private void control_IsOpenChanged(object sender, EventArgs e)
        {
            PopoverControl control = sender as PopoverControl;

            FrameworkElement fadeControl = null;
            if (control != null)
            {
                // The fade runs on ControlForFadeAnimation when one is set, otherwise on the
                // popover itself, while visibility is always set on the popover.
                if (control.ControlForFadeAnimation != null)
                {
                    fadeControl = control.ControlForFadeAnimation;
                }
                else
                {
                    fadeControl = control;
                }
            }

            if (fadeControl != null)
            {
                // Closing leaves Visibility at Visible so the fade can be seen; collapsing waits
                // until the storyboard completes.
                if (!control.IsOpen)
                {
                    // Animator to fade out from 1.0 to 0.0
                    DoubleAnimationUsingKeyFrames opacityAnimation = new DoubleAnimationUsingKeyFrames();
                    DoubleKeyFrameCollection opacityKeyFrames = new DoubleKeyFrameCollection();
                    opacityKeyFrames.Add(
                        new LinearDoubleKeyFrame(1.0, KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.0)))
                        );
                    opacityKeyFrames.Add(
                        new LinearDoubleKeyFrame(0.0, KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.2)))
                        );
                    if (opacityKeyFrames.CanFreeze)
                    {
                        opacityKeyFrames.Freeze();
                    }
                    opacityAnimation.KeyFrames = opacityKeyFrames;
                    Storyboard.SetTarget(opacityAnimation, fadeControl);
                    Storyboard.SetTargetProperty(opacityAnimation, new PropertyPath("(UIElement.Opacity)"));

                    // Container for opacity animation
                    TimelineCollection children = new TimelineCollection();
                    children.Add(opacityAnimation);
                    if (children.CanFreeze)
                    {
                        children.Freeze();
                    }

                    // Storyboard
                    this.fadeOut = new Storyboard();
                    this.fadeOut.Children = children;
                    // fadeOut and closingControl are replaced by each new fade-out, so this named
                    // handler follows only the most recent one.
                    this.fadeOut.Completed += new EventHandler(this.fadeOut_Completed);
                    // Each fade collapses its own popover, so several can close at once.
                    this.fadeOut.Completed += (s, args) => control.Visibility = control.IsOpen ? Visibility.Visible : Visibility.Collapsed;

                    // Start fade-out, hide control when done
                    this.fadeOut.Begin();

                    // Save useful references
                    this.closingControl = control;
                    this.closingAnimatedControl = fadeControl;
                }
                else
                {
                    // If this control is opening, stop the existing animation
                    FrameworkElement animatedControl = fadeControl;
                    // Passing null removes the animations on Opacity, including a fade-out still
                    // running or holding its final 0.0, so the local value 1.0 set next takes
                    // effect; without it a reopened popover could stay invisible.
                    animatedControl.BeginAnimation(FrameworkElement.OpacityProperty, null);
                    animatedControl.Opacity = 1.0;
                    control.Visibility = Visibility.Visible;
                }
            }

            // Close behavior
            int count = 0;
            foreach (PopoverControl c in this.controls)
            {
                if (c != null)
                {
                    count += c.IsOpen ? 1 : 0;
                }
            }
        }

        private Storyboard fadeOut;

        private void fadeOut_Completed(object sender, EventArgs e)
        {
            // Acts once per recorded fade: it re-checks IsOpen so a popover reopened during the
            // fade stays visible, then detaches itself and clears the shared fields.
            if (this.closingControl != null && this.fadeOut != null)
            {
                this.closingControl.Visibility = (this.closingControl.IsOpen) ? Visibility.Visible : Visibility.Collapsed;
                this.fadeOut.Completed -= new EventHandler(this.fadeOut_Completed);
                this.closingControl = null;
                this.closingAnimatedControl = null;
                this.fadeOut = null;
            }
        }
        #endregion
    }
}
