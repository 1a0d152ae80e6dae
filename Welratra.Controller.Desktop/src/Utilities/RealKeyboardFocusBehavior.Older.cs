/*
 * Attached-property pair for elements: setting UseRealKeyboardFocus to true hooks the element's
 * keyboard focus events. The read-only IsRealKeyboardFocused then becomes true on focus when the
 * most recent input came from the keyboard, or when the system keyboard-cues setting was on. It
 * becomes false on any focus loss. Focus gained by a mouse click therefore leaves the flag false.
 */
using System.Windows;
using System.Windows.Input;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// RealKeyboardFocusBehavior provides an attached property to determine if an
    /// element has true keyboard focus without the need to deal with internal
    /// visuals or anything like that
    /// </summary>
    public static class RealKeyboardFocusBehavior
    {
        public static readonly DependencyProperty UseRealKeyboardFocusProperty =
            DependencyProperty.RegisterAttached("UseRealKeyboardFocus", typeof(bool), typeof(RealKeyboardFocusBehavior),
            new UIPropertyMetadata(false, OnUseRealKeyboardFocusPropertyChanged));

        public static bool GetUseRealKeyboardFocus(DependencyObject dependencyObject)
        {
            bool retVal = dependencyObject.SafeGetValue<bool>(UseRealKeyboardFocusProperty);
            return retVal;
        }

        public static void SetUseRealKeyboardFocus(DependencyObject dependencyObject, bool value)
        {
            dependencyObject.SetValue(UseRealKeyboardFocusProperty, value);
        }

        /// <summary>
        /// The key is private, so only this class can write the flag. Outside code gets the public
        /// DependencyProperty below, which it can read, bind to or trigger on, but cannot set.
        /// </summary>
        private static readonly DependencyPropertyKey IsRealKeyboardFocusedPropertyKey =
            DependencyProperty.RegisterAttachedReadOnly("IsRealKeyboardFocused", typeof(bool), typeof(RealKeyboardFocusBehavior),
            new UIPropertyMetadata(false));

        public static readonly DependencyProperty IsRealKeyboardFocusedProperty =
            IsRealKeyboardFocusedPropertyKey.DependencyProperty;

        public static bool GetIsRealKeyboardFocused(DependencyObject dependencyObject)
        {
            bool retVal = dependencyObject.SafeGetValue<bool>(IsRealKeyboardFocusedProperty);
            return retVal;
        }

        private static void SetIsRealKeyboardFocused(DependencyObject dependencyObject, bool value)
        {
            dependencyObject.SetValue(IsRealKeyboardFocusedPropertyKey, value);
        }

        private static void OnUseRealKeyboardFocusPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
        {
            UIElement uiElement = dependencyObject as UIElement;
            // The change callback fires only when the value actually changes. Setting true twice
            // does not add the handlers twice, and setting false removes them.
            if (uiElement != null && args.NewValue != null)
            {
                if ((bool)args.NewValue)
                {
                    uiElement.GotKeyboardFocus += new KeyboardFocusChangedEventHandler(uiElement_GotKeyboardFocus);
                    uiElement.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(uiElement_LostKeyboardFocus);
                }
                else
                {
                    uiElement.GotKeyboardFocus -= new KeyboardFocusChangedEventHandler(uiElement_GotKeyboardFocus);
                    uiElement.LostKeyboardFocus -= new KeyboardFocusChangedEventHandler(uiElement_LostKeyboardFocus);
                }
            }
        }

        static void uiElement_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElement uiElement = sender as UIElement;
            if (uiElement != null && InputManager.Current != null)
            {
                // Example: a mouse click gives focus while MostRecentInputDevice is a MouseDevice,
                // so the flag stays false unless keyboard cues were on. Tabbing in makes the
                // keyboard the most recent device and sets it true.
                if (alwaysShowFocusVisuals || InputManager.Current.MostRecentInputDevice is KeyboardDevice)
                {
                    SetIsRealKeyboardFocused(uiElement, true);
                }
            }
        }

        static void uiElement_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElement uiElement = sender as UIElement;
            if (uiElement != null)
            {
                // Any focus loss clears the flag, whatever device caused it.
                SetIsRealKeyboardFocused(uiElement, false);
            }
        }

        /// <summary>
        /// Read once when the class is initialized. A later change to the system keyboard-cues
        /// setting is not seen while the program runs.
        /// </summary>
        private static bool alwaysShowFocusVisuals = SystemParameters.KeyboardCues;
    }
}
