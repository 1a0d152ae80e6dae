/*
 * Adds a dispose call usable on any IDisposable reference, doing nothing when that reference is
 * null.
 */
using System;
using System.Windows.Threading;
using System.Windows;
using System.Security.Principal;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Runtime;
using System.Security.AccessControl;

namespace Welratra.Controller.Desktop.Utilities
{
    public static class DisposableExtensions
    {
        /// <summary>
        /// Dispose the object if it is not null.
        /// </summary>
        /// <param name="obj"></param>
        public static void DisposeIfNotNull(this IDisposable obj)
        {
            // Extension calls work on null receivers, so this check alone keeps a null reference
            // from throwing.
            if(obj != null)
            {
                obj.Dispose();
            }
        }
    }
}
