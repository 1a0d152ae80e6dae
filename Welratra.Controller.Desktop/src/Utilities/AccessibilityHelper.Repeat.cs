/*
 * Lets XAML make an element keyboard-focusable only while a screen reader is reported as running,
 * through two attached properties: a bool flag, and a string whose non-blank value acts as the
 * flag. Each property's change callback recomputes Focusable on the UIElement it is attached to
 * and queries the screen-reader state at that moment. The setting is therefore not refreshed if a
 * screen reader starts or stops later. Both callbacks write the same Focusable, so on an element
 * that carries both properties, whichever one changed last decides.
 */
namespace Welratra.Controller.Desktop.Utilities
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows;
    using Welratra.Controller.Desktop.Logging;

    /// <summary>
    /// Class for Reading an Exposing accessibility information like HighContrast mode, etc.
    /// </summary>
    internal class AccessibilityHelper
    {
        /// <summary>
        /// The default is false, and the callback fires only when the value changes, so explicitly
        /// setting false on a fresh element leaves Focusable untouched.
        /// </summary>
        public static readonly DependencyProperty FocusIfAccessibilityEnabledProperty = DependencyProperty.RegisterAttached(
            "FocusIfAccessibilityEnabled",
            typeof(bool),
            typeof(AccessibilityHelper),
            new PropertyMetadata(false, new PropertyChangedCallback(OnFocusIfAccessibilityEnabledChanged)));

        public static readonly DependencyProperty FocusWithTextIfAccessibilityEnabledProperty = DependencyProperty.RegisterAttached(
            "FocusWithTextIfAccessibilityEnabled",
            typeof(string),
            typeof(AccessibilityHelper),
            new PropertyMetadata("", new PropertyChangedCallback(OnFocusWithTextIfAccessibilityEnabledChanged)));
        

        /// <summary>
        /// Gets a value indicating whether accessibility programs are running
        /// </summary>
        public static bool IsRunning
        {
            get
            {
                // currently the windows screen reader is the only implemented way
                var screenReaderIsRunning = false;
                // The screen-reader flag is filled through the ref argument; a false return means
                // the query itself failed.
                if (!NativeMethods.SystemParametersInfo(NativeMethods.SPI_GETSCREENREADER, 0, ref screenReaderIsRunning, 0))
                {
                    // A failed query is logged and treated as no screen reader, so the getter
                    // returns false instead of throwing and elements stay unfocusable.
                    LogManager.Logger.LogError(new Win32Exception(Marshal.GetLastWin32Error(), "error calling SystemParametersInfo"), "Error getting Screenreader state");
                    return false;
                }

                return screenReaderIsRunning;
            }
        }

        public static bool GetFocusIfAccessibilityEnabled(DependencyObject d)
        {
            return d.SafeGetValue<bool>(FocusIfAccessibilityEnabledProperty);
        }


        public static void SetFocusIfAccessibilityEnabled(DependencyObject d, bool value)
        {
            d.SetValue(FocusIfAccessibilityEnabledProperty, value);
        }

        private static void OnFocusIfAccessibilityEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            var element = d as UIElement;
            if (element != null)
            {
                // For example, the flag set to true with a screen reader running gives Focusable
                // true; if either is false, Focusable is forced to false even when the element was
                // focusable before.
                element.Focusable = IsRunning && GetFocusIfAccessibilityEnabled(d);
            }
        }


        public static string GetFocusWithTextIfAccessibilityEnabled(DependencyObject d)
        {
            return d.SafeGetValue<string>(FocusWithTextIfAccessibilityEnabledProperty);
        }


        public static void SetFocusWithTextIfAccessibilityEnabled(DependencyObject d, string value)
        {
            d.SetValue(FocusWithTextIfAccessibilityEnabledProperty, value);
        }

        private static void OnFocusWithTextIfAccessibilityEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            var element = d as UIElement;
            if (element != null)
            {
                // Whitespace-only text counts as unset, so "  " leaves the element unfocusable
                // just as null does.
                element.Focusable = IsRunning && !string.IsNullOrWhiteSpace(GetFocusWithTextIfAccessibilityEnabled(d));
            }
        }
    }
}
