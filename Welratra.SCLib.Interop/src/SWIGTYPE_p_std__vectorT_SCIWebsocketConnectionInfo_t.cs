/*
 * Holds an opaque native pointer to a vector of connection info in a HandleRef, so that other code
 * can pass it back to native calls.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__vectorT_SCIWebsocketConnectionInfo_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_SCIWebsocketConnectionInfo_t(IntPtr cPtr, bool futureUse) {
    // The HandleRef keeps this wrapper alive while a native call uses the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_SCIWebsocketConnectionInfo_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_SCIWebsocketConnectionInfo_t obj) {
    // A null wrapper becomes a zero pointer, so callers get a native null rather than an
    // exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
