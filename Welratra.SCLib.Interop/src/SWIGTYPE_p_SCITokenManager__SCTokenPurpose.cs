/*
 * Holds an opaque native pointer inside a HandleRef and has no members to read or release it;
 * getCPtr hands that handle back for native calls, and maps a null wrapper to a zero pointer.
 */
namespace Welratra.SCLib.Interop
{

    using System;
    using System.Runtime.InteropServices;

    public class SWIGTYPE_p_SCITokenManager__SCTokenPurpose
    {
        private HandleRef swigCPtr;

        /// <summary>
        /// The bool argument is ignored; only the pointer is stored.
        /// </summary>
        internal SWIGTYPE_p_SCITokenManager__SCTokenPurpose(IntPtr cPtr, bool futureUse)
        {
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        protected SWIGTYPE_p_SCITokenManager__SCTokenPurpose()
        {
            this.swigCPtr = new HandleRef(null, IntPtr.Zero);
        }

        internal static HandleRef getCPtr(SWIGTYPE_p_SCITokenManager__SCTokenPurpose obj)
        {
            if ((obj == null))
            {
                return new HandleRef(null, IntPtr.Zero);
            }
            else
            {
                return obj.swigCPtr;
            }
        }
    }

}
