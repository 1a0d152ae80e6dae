/*
 * Supplies the Windows stock shield icon as a WPF bitmap, loading it on first access and caching
 * it for all later calls. Only one attempt is ever made. On OS major versions below 6, or when any
 * step throws, the property returns null from then on.
 */
using System;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows;

namespace Welratra.Controller.Desktop.Utilities
{
    internal static class UACShieldIcon
    {
        /// <summary>
        /// Cleared after the first attempt whether it succeeded or not, so a failed load is never
        /// retried.
        /// </summary>
        static Boolean tryToLoadIcon = true;
        static BitmapSource shieldSource = null;

        public static BitmapSource Image
        {
            get
            {
                if (tryToLoadIcon)
                {
                    try
                    {
                        if (Environment.OSVersion.Version.Major >= 6 /* Windows Vista or higher*/ )
                        {
                            NativeMethods.SHSTOCKICONINFO iconInfo = new NativeMethods.SHSTOCKICONINFO();
                            // The native call needs cbSize set to the marshalled size of the
                            // structure before it fills in the rest.
                            iconInfo.cbSize = (UInt32)Marshal.SizeOf(typeof(NativeMethods.SHSTOCKICONINFO));

                            Marshal.ThrowExceptionForHR(NativeMethods.SHGetStockIconInfo(
                                NativeMethods.SHSTOCKICONID.SIID_SHIELD,
                                NativeMethods.SHGSI.SHGSI_ICON | NativeMethods.SHGSI.SHGSI_SMALLICON,
                                ref iconInfo));
                            shieldSource = Imaging.CreateBitmapSourceFromHIcon(
                                iconInfo.hIcon, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                            // The native icon handle is released once the bitmap source has been
                            // built from it.
                            NativeMethods.DestroyIcon(iconInfo.hIcon);
                        }
                    }
                    catch
                    {
                        // Purposefully ignore all exceptions
                    }

                    tryToLoadIcon = false;
                }

                return shieldSource;
            }
        }
    }
}
