/*
 * Holds a native pointer as a HandleRef, so interop calls can receive it without the wrapper being
 * collected mid-call.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_RTimedJobManager {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_RTimedJobManager(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_RTimedJobManager() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_RTimedJobManager obj) {
    // Null wrappers yield a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
