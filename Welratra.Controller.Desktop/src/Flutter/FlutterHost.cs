/*
 * Embeds a native Flutter view window in WPF by passing window creation and message handling to a
 * FlutterDelegate.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace Welratra.Controller.Desktop.Flutter
{
    class FlutterHost : HwndHost
    {
        private readonly FlutterDelegate flutterDelegate;

        public FlutterHost(FlutterDelegate del)
        {
            this.flutterDelegate = del;
        }

        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            // The Flutter window is reparented under the WPF-supplied parent before its handle is
            // returned, so WPF hosts an already attached child.
            this.flutterDelegate.SetFlutterViewParentWindow(hwndParent.Handle);
            return new HandleRef(this, this.flutterDelegate.FlutterViewNativeWindow);
        }

        protected override IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Starts as unhandled so the delegate alone decides, through the ref flag, whether WPF
            // skips its own processing.
            handled = false;
            
            return this.flutterDelegate.CallFlutterWindowProc(hwnd, msg, wParam, lParam, ref handled);
        }

        protected override void DestroyWindowCore(HandleRef hwnd)
        {
        }
    }
}
