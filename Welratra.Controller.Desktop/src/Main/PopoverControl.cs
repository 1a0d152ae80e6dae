using System;
using System.Windows;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.Main
{
    /// <summary>
    /// A panel that a PopoverSkin shows over the window. The skin fades it in and out as IsOpen
    /// changes and closes it on outside clicks, Escape or lost focus unless StaysOpen is set.
    /// </summary>
    public class PopoverControl : UserControl
    {
        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register("IsOpen", typeof(bool), typeof(PopoverControl),
                                        new FrameworkPropertyMetadata(false, OnIsOpenPropertyChanged));

        public event EventHandler IsOpenChanged;

        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        /// <summary>
        /// When set, outside clicks and Escape leave the popover open.
        /// </summary>
        public bool StaysOpen { get; set; }

        /// <summary>
        /// The control that opened the popover: it gets the focus back when the popover closes.
        /// </summary>
        public FrameworkElement ControlToFocusOnClose { get; set; }

        /// <summary>
        /// The part to fade; null fades the whole popover.
        /// </summary>
        public FrameworkElement ControlForFadeAnimation { get; set; }

        private static void OnIsOpenPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PopoverControl popover = (PopoverControl)d;
            if (!popover.IsOpen && popover.ControlToFocusOnClose != null && popover.IsKeyboardFocusWithin)
            {
                popover.ControlToFocusOnClose.Focus();
            }

            EventHandler handler = popover.IsOpenChanged;
            if (handler != null)
            {
                handler(popover, EventArgs.Empty);
            }
        }
    }
}
