/*
 * Holds an opaque native pointer in a HandleRef; getCPtr returns it, or a zero-pointer HandleRef
 * when the wrapper is null.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SWIGTYPE_p_SCPtrT_SCIMusicService_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_SCPtrT_SCIMusicService_t(IntPtr cPtr, bool futureUse) {
    // Passing this as the HandleRef wrapper keeps the object alive while the handle is marshaled.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_SCPtrT_SCIMusicService_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_SCPtrT_SCIMusicService_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
