/*
 * Keyboard gestures are matched against one fixed table that says which job each gesture does and
 * whether it is swallowed. A job is turned into a routed command, and the main window gets one
 * KeyBinding per table row that has a command; other window types get none. Lookups by gesture
 * scan the table in order and need the key and the full modifier set to match exactly, so a
 * gesture missing from the table maps to UnknownFunction and is not swallowed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Welratra.Controller.Desktop.Main
{
    /// <summary>
    /// The jobs a keyboard shortcut can do.
    /// </summary>
    public enum KeyboardShortcutFunction
    {
        /// <summary>
        /// Stands for "no match": the gesture lookup returns it for an unknown or null gesture, and
        /// GetCommandForFunction maps it to null.
        /// </summary>
        UnknownFunction,
        TogglePlay,
        SkipForward,
        SkipBackward,
        ToggleMute,
        Info,
        ToggleMiniPlayer
    }

    /// <summary>
    /// The program's keyboard shortcuts: which key gesture does which job, through which routed
    /// command. The media keys are swallowed: the window runs them before any control sees the
    /// key. The other gestures go through the window's input bindings as usual, so a focused text
    /// box keeps Ctrl+Left and Ctrl+Right for itself.
    /// </summary>
    public static class KeyboardShortcutManager
    {
        private class Shortcut
        {
            public Key Key;
            public ModifierKeys Modifiers;
            public KeyboardShortcutFunction Function;
            /// <summary>
            /// Left false by every row that does not set it, so only the four media-key rows are
            /// swallowed.
            /// </summary>
            public bool IsSwallowed;
        }

        /// <summary>
        /// Find returns the first row that matches, so if two rows shared a key and modifier set,
        /// the later row would never be used. Ctrl+M and Ctrl+Shift+M are both kept, because their
        /// modifiers differ.
        /// </summary>
        private static readonly Shortcut[] shortcuts =
        {
            new Shortcut { Key = Key.MediaPlayPause, Modifiers = ModifierKeys.None, Function = KeyboardShortcutFunction.TogglePlay, IsSwallowed = true },
            new Shortcut { Key = Key.MediaNextTrack, Modifiers = ModifierKeys.None, Function = KeyboardShortcutFunction.SkipForward, IsSwallowed = true },
            new Shortcut { Key = Key.MediaPreviousTrack, Modifiers = ModifierKeys.None, Function = KeyboardShortcutFunction.SkipBackward, IsSwallowed = true },
            new Shortcut { Key = Key.VolumeMute, Modifiers = ModifierKeys.None, Function = KeyboardShortcutFunction.ToggleMute, IsSwallowed = true },
            new Shortcut { Key = Key.P, Modifiers = ModifierKeys.Control, Function = KeyboardShortcutFunction.TogglePlay },
            new Shortcut { Key = Key.Right, Modifiers = ModifierKeys.Control, Function = KeyboardShortcutFunction.SkipForward },
            new Shortcut { Key = Key.Left, Modifiers = ModifierKeys.Control, Function = KeyboardShortcutFunction.SkipBackward },
            new Shortcut { Key = Key.M, Modifiers = ModifierKeys.Control, Function = KeyboardShortcutFunction.ToggleMute },
            new Shortcut { Key = Key.I, Modifiers = ModifierKeys.Control, Function = KeyboardShortcutFunction.Info },
            new Shortcut { Key = Key.M, Modifiers = ModifierKeys.Control | ModifierKeys.Shift, Function = KeyboardShortcutFunction.ToggleMiniPlayer },
        };

        /// <summary>
        /// The input bindings of a window type. Only the main window has shortcuts; the mini
        /// window borrows them.
        /// </summary>
        public static ICollection<InputBinding> GetBindingsForRegionType(Type regionType)
        {
            List<InputBinding> bindings = new List<InputBinding>();
            // Any other window type gets an empty list rather than null, so callers can loop over
            // the result without a check.
            if (regionType == typeof(MainWindow))
            {
                foreach (Shortcut shortcut in shortcuts)
                {
                    RoutedCommand command = GetCommandForFunction(shortcut.Function);
                    // A function with no routed command would give a binding that does nothing, so
                    // such rows are skipped.
                    if (command != null)
                    {
                        bindings.Add(new KeyBinding(command, shortcut.Key, shortcut.Modifiers));
                    }
                }
            }
            return bindings;
        }

        /// <summary>
        /// Returns false only for the left and right Ctrl, Shift, Alt and Windows keys. Every other
        /// key returns true, including Key.None.
        /// </summary>
        public static bool IsNonModifier(Key key)
        {
            switch (key)
            {
                case Key.LeftCtrl:
                case Key.RightCtrl:
                case Key.LeftShift:
                case Key.RightShift:
                case Key.LeftAlt:
                case Key.RightAlt:
                case Key.LWin:
                case Key.RWin:
                    return false;
                default:
                    return true;
            }
        }

        public static KeyboardShortcutFunction GetFunctionForKeyInfo(KeyGesture keyGesture)
        {
            Shortcut shortcut = Find(keyGesture);
            return (shortcut != null) ? shortcut.Function : KeyboardShortcutFunction.UnknownFunction;
        }

        public static bool IsSwallowed(KeyGesture keyGesture)
        {
            Shortcut shortcut = Find(keyGesture);
            // Example: MediaPlayPause with no modifiers gives true, Ctrl+P gives false, and an
            // unmatched gesture gives false.
            return (shortcut != null) && shortcut.IsSwallowed;
        }

        public static RoutedCommand GetCommandForFunction(KeyboardShortcutFunction function)
        {
            switch (function)
            {
                case KeyboardShortcutFunction.TogglePlay:
                    return CommandSwitchboard.TogglePlayCommand;
                case KeyboardShortcutFunction.SkipForward:
                    return CommandSwitchboard.SkipForwardCommand;
                case KeyboardShortcutFunction.SkipBackward:
                    return CommandSwitchboard.SkipBackwardCommand;
                case KeyboardShortcutFunction.ToggleMute:
                    return CommandSwitchboard.ToggleMuteCommand;
                case KeyboardShortcutFunction.Info:
                    return CommandSwitchboard.InfoCommand;
                case KeyboardShortcutFunction.ToggleMiniPlayer:
                    return Commands.ToggleMiniPlayer;
                default:
                    return null;
            }
        }

        private static Shortcut Find(KeyGesture keyGesture)
        {
            // A null gesture counts as no match, so both public lookups handle null without a
            // check of their own.
            if (keyGesture == null)
            {
                return null;
            }
            foreach (Shortcut shortcut in shortcuts)
            {
                // Modifiers are compared with ==, not as flags, so Ctrl+Shift+P does not match the
                // Ctrl+P row.
                if (shortcut.Key == keyGesture.Key && shortcut.Modifiers == keyGesture.Modifiers)
                {
                    return shortcut;
                }
            }
            return null;
        }
    }
}
