/*
 * Wraps a native pointer in a HandleRef whose wrapper is this object, which keeps it alive while
 * the handle is passed to a native call; getCPtr returns that handle, or a zero one for null.
 */
namespace Welratra.SCLib.Interop
{

    using System;
    using System.Runtime.InteropServices;

    public class SWIGTYPE_p_SCITokenProvider
    {
        private HandleRef swigCPtr;

        internal SWIGTYPE_p_SCITokenProvider(IntPtr cPtr, bool futureUse)
        {
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Subclasses start with a zero pointer and no wrapper object.
        /// </summary>
        protected SWIGTYPE_p_SCITokenProvider()
        {
            this.swigCPtr = new HandleRef(null, IntPtr.Zero);
        }

        internal static HandleRef getCPtr(SWIGTYPE_p_SCITokenProvider obj)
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
