/*
 * Disposes the object only when the reference is non-null, so callers can skip their own null
 * check.
 */
using System;

namespace Welratra.Controller.Desktop.Utilities
{
    public static class DisposableExtensions
    {
        public static void DisposeIfNotNull(this IDisposable obj)
        {
            if (obj != null)
            {
                obj.Dispose();
            }
        }
    }
}
