/*
 * Wraps a native playlists callback object. Each virtual method forwards to the native
 * implementation through swigCPtr, passing the unique playlist title on success or nothing on
 * failure.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIGetWelratraPlaylistsCB : SCIObj {
  private HandleRef swigCPtr;

  internal SCIGetWelratraPlaylistsCB(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIGetWelratraPlaylistsCB) {
  }

  internal SCIGetWelratraPlaylistsCB(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIGetWelratraPlaylistsCB_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIGetWelratraPlaylistsCB obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIGetWelratraPlaylistsCB() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void getWelratraPlaylistsSucceeded(string sUniquePlaylistTitle) {
    sclibPINVOKE.SCIGetWelratraPlaylistsCB_getWelratraPlaylistsSucceeded(swigCPtr, sUniquePlaylistTitle);
    // A native-side error is held as a pending exception and is rethrown here after the call
    // returns.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void getWelratraPlaylistsFailed() {
    sclibPINVOKE.SCIGetWelratraPlaylistsCB_getWelratraPlaylistsFailed(swigCPtr);
  }
}

}
