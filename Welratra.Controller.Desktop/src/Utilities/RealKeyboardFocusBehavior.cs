/*
 * Attached behavior that exposes a read-only flag telling whether an element's keyboard focus came
 * from the keyboard, so styles can show focus visuals only then. Setting UseRealKeyboardFocus to
 * true subscribes the element's GotKeyboardFocus and LostKeyboardFocus events, and setting it to
 * false unsubscribes them. The focus handler sets IsRealKeyboardFocused to true, and the loss
 * handler resets it to false.
 */
using System.Windows;
using System.Windows.Input;

namespace Welratra.Controller.Desktop.Utilities
{
  public static class RealKeyboardFocusBehavior
  {
    #region Invariants

    private static void ContractInvariants()
    { }

    #endregion

    #region Attachable Properties

    public static readonly DependencyProperty UseRealKeyboardFocusProperty =
      DependencyProperty.RegisterAttached(
        "UseRealKeyboardFocus",
        typeof(bool),
        typeof(RealKeyboardFocusBehavior),
        new UIPropertyMetadata(
          false,
          OnUseRealKeyboardFocusPropertyChanged));

    /// <summary>
    /// The key stays private so only this class can write the flag, while the public property below
    /// lets XAML read and bind to it.
    /// </summary>
    private static readonly DependencyPropertyKey IsRealKeyboardFocusedPropertyKey =
      DependencyProperty.RegisterAttachedReadOnly(
        "IsRealKeyboardFocused",
        typeof(bool),
        typeof(RealKeyboardFocusBehavior),
        new UIPropertyMetadata(false));
    public static readonly DependencyProperty IsRealKeyboardFocusedProperty =
      IsRealKeyboardFocusedPropertyKey.DependencyProperty;

    public static bool GetUseRealKeyboardFocus(DependencyObject dependencyObject)
    {
      return dependencyObject.SafeGetValue<bool>(UseRealKeyboardFocusProperty);
    }

    /// <summary>
    /// Sets whether this element tracks keyboard focus that came from the keyboard.
    /// </summary>
    /// <param name="dependencyObject">DependencyObject.</param>
    /// <param name="value">Whether to track keyboard focus for the element.</param>
    public static void SetUseRealKeyboardFocus(DependencyObject dependencyObject, bool value)
    {
      dependencyObject.SetValue(UseRealKeyboardFocusProperty, value);
    }

    public static bool GetIsRealKeyboardFocused(DependencyObject dependencyObject)
    {
      return dependencyObject.SafeGetValue<bool>(IsRealKeyboardFocusedProperty);
    }

    /// <summary>
    /// Sets whether this element has keyboard focus that came from the keyboard.
    /// </summary>
    private static void SetIsRealKeyboardFocused(DependencyObject dependencyObject, bool value)
    {
      dependencyObject.SetValue(IsRealKeyboardFocusedPropertyKey, value);
    }

    #endregion

    #region Private Events

    private static void OnUseRealKeyboardFocusPropertyChanged(
      DependencyObject dependencyObject,
      DependencyPropertyChangedEventArgs args)
    {
      UIElement uiElement = dependencyObject as UIElement;
      // Elements that are not UIElements have no keyboard focus events, so the property has no
      // effect on them.
      if (uiElement != null && args.NewValue != null)
      {
        if ((bool)args.NewValue)
        {
          // WPF calls this callback only when the value actually changes, so setting true twice
          // does not attach the handlers twice.
          uiElement.GotKeyboardFocus += uiElement_GotKeyboardFocus;
          uiElement.LostKeyboardFocus += uiElement_LostKeyboardFocus;
        }
        else
        {
          uiElement.GotKeyboardFocus -= uiElement_GotKeyboardFocus;
          uiElement.LostKeyboardFocus -= uiElement_LostKeyboardFocus;
        }
      }
    }

    /// <summary>
    /// Marks the element as focused when the most recent input came from the keyboard,
    /// or always when the system shows keyboard cues.
    /// </summary>
    private static void uiElement_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      UIElement uiElement = sender as UIElement;
      if (uiElement != null && InputManager.Current != null)
      {
        // A mouse click that moves focus leaves MouseDevice as the most recent device, so the flag
        // is not set unless keyboard cues are on. Tab navigation leaves KeyboardDevice there, so
        // the flag becomes true.
        if (alwaysShowFocusVisuals || 
          InputManager.Current.MostRecentInputDevice is KeyboardDevice)
        {
          SetIsRealKeyboardFocused(uiElement, true);
        }
      }
    }

    private static void uiElement_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      UIElement uiElement = sender as UIElement;
      if (uiElement != null)
      {
        // The flag is cleared whatever device moved focus away, so it never outlives the focus it
        // describes.
        SetIsRealKeyboardFocused(uiElement, false);
      }
    }

    /// <summary>
    /// This static field is read once when the class initializes, so later changes to the system
    /// setting are not seen.
    /// </summary>
    private static bool alwaysShowFocusVisuals = SystemParameters.KeyboardCues;

    #endregion
  }
}
