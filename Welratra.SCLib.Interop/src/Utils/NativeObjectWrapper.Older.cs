/*
 * Exposes the native pointer that the manager uses to find a wrapper's record.
 */
using System;

namespace Welratra.SCLib.Interop.Utils
{
    public interface NativeObjectWrapper
    {
        IntPtr getNativeCPtr();
    }
}
