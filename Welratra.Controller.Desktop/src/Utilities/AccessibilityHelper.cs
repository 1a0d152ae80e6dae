using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using Welratra.Controller.Desktop.Logging;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Provides a set of attached dependency properties for accessibility behavior
    /// </summary>
    internal class AccessibilityHelper
    {
        /// <summary>
        /// SystemParametersInfo action that queries whether a screen reader is running.
        /// </summary>
        private const uint SpiGetScreenReader = 0x0046;

        /// <summary>
        /// Gets the value of set FocusIfAccessibilityEnabled.
        /// </summary>
        /// <param name="d">Dependency Object</param>
        /// <returns>Value set</returns>
        public static bool GetFocusIfAccessibilityEnabled(DependencyObject d)
        {
            return d.SafeGetValue<bool>(FocusIfAccessibilityEnabledProperty);
        }

        /// <summary>
        /// Sets the value of FocusIfAccessibilityEnabled.
        /// </summary>
        /// <param name="d">Dependency Object</param>
        /// <param name="value">Value to Set</param>
        public static void SetFocusIfAccessibilityEnabled(DependencyObject d, bool value)
        {
            d.SetValue(FocusIfAccessibilityEnabledProperty, value);
        }

        /// <summary>
        /// Called when [focus if accessibility enabled changed].
        /// </summary>
        /// <param name="d">Dependency Object</param>
        /// <param name="args">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnFocusIfAccessibilityEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            // Targets that are not UIElements are ignored, so the property has no effect on them.
            var uiElement = d as UIElement;
            if (uiElement != null)
            {
                // Focusable follows the screen-reader state as sampled when the value changes. A
                // screen reader started or stopped later does not update it. Setting the property
                // to false forces Focusable to false whatever it was before.
                uiElement.Focusable = IsRunning && GetFocusIfAccessibilityEnabled(d);
            }
        }

        /// <summary>
        /// Gets the text to set when focusing an element if Accessibility is enabled
        /// </summary>
        /// <param name="d">Element to get the value from</param>
        /// <returns>The text to set focus to</returns>
        public static string GetFocusWithTextIfAccessibilityEnabled(DependencyObject d)
        {
            return d.SafeGetValue<string>(FocusWithTextIfAccessibilityEnabledProperty);
        }

        /// <summary>
        /// Sets the text to set when focusing an element if Accessibility is enabled
        /// </summary>
        /// <param name="d">Element to set the text on</param>
        /// <param name="value">Text that should be set</param>
        public static void SetFocusWithTextIfAccessibilityEnabled(DependencyObject d, string value)
        {
            d.SetValue(FocusWithTextIfAccessibilityEnabledProperty, value);
        }


        /// <summary>
        /// Called when the FocusWithTextIfAccessibilityEnabled property changes.
        /// </summary>
        /// <param name="d">Object whose value changed</param>
        /// <param name="args">Args for the change event</param>
        private static void OnFocusWithTextIfAccessibilityEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            // The callback fires only on an actual change, so an element left at the default empty
            // text never has its Focusable touched here.
            var uiElement = d as UIElement;
            if (uiElement != null)
            {
                string uiAutomationName = GetFocusWithTextIfAccessibilityEnabled(d);
                // Empty or whitespace-only text counts as no text, which leaves the element
                // non-focusable even with a screen reader running.
                uiElement.Focusable = IsRunning && !string.IsNullOrWhiteSpace(uiAutomationName);
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether a screen reader is running.
        /// </summary>
        /// <value><c>true</c> if this instance is running; otherwise, <c>false</c>.</value>
        public static bool IsRunning
        {
            // Queries the system on every read and caches nothing, so each focus callback sees the
            // current state.
            get
            {
                bool isRunning = false;
                // The output flag is passed by ref and stays false if the call does not set it.
                if (!NativeMethods.SystemParametersInfo(SpiGetScreenReader, 0, ref isRunning, 0))
                {
                    // The last Win32 error has to be read straight after the failing call, before
                    // any other interop call can overwrite it.
                    LogManager.Logger.LogError(
                        new Win32Exception(Marshal.GetLastWin32Error(), "error calling SystemParametersInfo"),
                        "Error getting Screenreader state");
                    // A failed query is treated as "no screen reader", so elements are made
                    // non-focusable rather than left unchanged.
                    return false;
                }

                return isRunning;
            }
        }

        #region dependency properties

        /// <summary>
        /// This property is set if we should set focus to an element when accessibility is on
        /// </summary>
        public static readonly DependencyProperty FocusIfAccessibilityEnabledProperty =
            DependencyProperty.RegisterAttached(
            "FocusIfAccessibilityEnabled",
            typeof(bool),
            typeof(AccessibilityHelper),
            new PropertyMetadata(false, OnFocusIfAccessibilityEnabledChanged));
        
        /// <summary>
        /// This property is set if we should set focus to an element when accessibility is on
        /// </summary>
        public static readonly DependencyProperty FocusWithTextIfAccessibilityEnabledProperty =
            DependencyProperty.RegisterAttached(
            "FocusWithTextIfAccessibilityEnabled",
            typeof(string),
            typeof(AccessibilityHelper),
            new PropertyMetadata("", OnFocusWithTextIfAccessibilityEnabledChanged));

        #endregion 
    }
}
