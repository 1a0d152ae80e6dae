/*
 * Attached behaviour that tells keyboard focus apart from focus caused by the mouse or by code.
 * Setting UseRealKeyboardFocus to true on a UIElement hooks its GotKeyboardFocus and
 * LostKeyboardFocus events, and setting it to false unhooks them. On gaining focus the handler
 * sets the read-only IsRealKeyboardFocused to true only if the last input came from the keyboard,
 * or if the system keyboard-cues setting was on when the type loaded. Losing focus always clears
 * the flag. Styles can trigger on IsRealKeyboardFocused to show focus visuals only during keyboard
 * navigation.
 */
namespace Welratra.Controller.Desktop.Utilities
{
    using System.Windows;
    using System.Windows.Input;
    using System.Diagnostics.Contracts;
    using System.Diagnostics.CodeAnalysis;

    public static class RealKeyboardFocusBehavior
    {
        #region Contracts

        [ContractInvariantMethod]
        private static void ContractInvariants()
        {
            // The asserted condition is the constant true, so this invariant always holds.
            Contract.Invariant(true);
        }

        #endregion

        #region Public

        #region UseRealKeyboardFocus

        /// <summary>
        /// Defaults to false, so no handlers are attached until an element sets it to true.
        /// </summary>
        public static readonly DependencyProperty UseRealKeyboardFocusProperty =
            DependencyProperty.RegisterAttached(
                "UseRealKeyboardFocus", typeof(bool), typeof(RealKeyboardFocusBehavior),
                new UIPropertyMetadata(false, OnUseRealKeyboardFocusPropertyChanged));

        public static bool GetUseRealKeyboardFocus(DependencyObject dependencyObject)
        {
            return dependencyObject.SafeGetValue<bool>(UseRealKeyboardFocusProperty);
        }

        public static void SetUseRealKeyboardFocus(DependencyObject dependencyObject, bool value)
        {
            dependencyObject.SetValue(UseRealKeyboardFocusProperty, value);
        }

        #endregion

        #region IsRealKeyboardFocused

        /// <summary>
        /// The key stays private, so only this class can write the flag; other code reads it
        /// through IsRealKeyboardFocusedProperty.
        /// </summary>
        static readonly DependencyPropertyKey IsRealKeyboardFocusedPropertyKey =
            DependencyProperty.RegisterAttachedReadOnly(
                "IsRealKeyboardFocused", typeof(bool), typeof(RealKeyboardFocusBehavior),
                new UIPropertyMetadata(false));

        public static readonly DependencyProperty IsRealKeyboardFocusedProperty =
            IsRealKeyboardFocusedPropertyKey.DependencyProperty;

        public static bool GetIsRealKeyboardFocused(DependencyObject dependencyObject)
        {
            return dependencyObject.SafeGetValue<bool>(IsRealKeyboardFocusedProperty);
        }

        static void SetIsRealKeyboardFocused(DependencyObject dependencyObject, bool value)
        {
            // Writing must go through the key, because SetValue with the public read-only property
            // throws.
            dependencyObject.SetValue(IsRealKeyboardFocusedPropertyKey, value);
        }

        /// <summary>
        /// Read once, at type initialisation, so a later change to the system setting is not seen
        /// while the app runs.
        /// </summary>
        static bool alwaysShowFocusVisuals = SystemParameters.KeyboardCues;

        #endregion

        #endregion

        #region Private

        static void OnUseRealKeyboardFocusPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
        {
            UIElement uiElement = dependencyObject as UIElement;
            // The null check guards the unboxing cast below.
            if (uiElement != null && args.NewValue != null)
            {
                if ((bool)args.NewValue)
                {
                    // The callback fires only when the value actually changes, so setting true
                    // twice does not subscribe twice. The handlers are static, so the element
                    // holds no reference to an instance.
                    uiElement.GotKeyboardFocus += uiElement_GotKeyboardFocus;
                    uiElement.LostKeyboardFocus += uiElement_LostKeyboardFocus;
                }
                else
                {
                    // Removing a handler that was never added is a no-op, so the false path is
                    // harmless.
                    uiElement.GotKeyboardFocus -= uiElement_GotKeyboardFocus;
                    uiElement.LostKeyboardFocus -= uiElement_LostKeyboardFocus;
                }
            }
        }

        [SuppressMessage("Welratra.BestPractices.Requirements.ReSharper", "ERS003:GuardUnaryNegThisRule")]
        static void uiElement_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElement uiElement = sender as UIElement;

            if (uiElement != null && InputManager.Current != null)
            {
                // If any default control was focused (i.e. focus based on Key event) or if the KeyboardCues option was set, 
                // the keyboard focus visual should be activated.
                if (alwaysShowFocusVisuals || InputManager.Current.MostRecentInputDevice is KeyboardDevice)
                {
                    SetIsRealKeyboardFocused(uiElement, true);
                }
            }
        }

        [SuppressMessage("Welratra.BestPractices.Requirements.ReSharper", "ERS003:GuardUnaryNegThisRule")]
        static void uiElement_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElement uiElement = sender as UIElement;

            if (uiElement != null)
            {
                // Cleared whatever the input device, so the flag never outlives the focus.
                SetIsRealKeyboardFocused(uiElement, false);
            }
        }

        #endregion
    }
}
