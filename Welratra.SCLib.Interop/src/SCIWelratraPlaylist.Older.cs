/*
 * Wraps a native playlist object, exposing its title and ID as strings fetched from native code on
 * each call. Its lifetime follows the same owner flag and finalizer path as the other SCIObj
 * wrappers.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop
{
  public class SCIWelratraPlaylist : SCIObj {
    private HandleRef swigCPtr;

    internal SCIWelratraPlaylist(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIWelratraPlaylist) {
    }

    internal SCIWelratraPlaylist(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWelratraPlaylist_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCIWelratraPlaylist obj) {
      // Null maps to a zero handle, so a missing playlist can be passed to native calls without
      // throwing here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    /// <summary>
    /// Freeing is handled by the base class through delete_SCIWelratraPlaylist.
    /// </summary>
    ~SCIWelratraPlaylist() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    public virtual string getTitle() {
      string ret = sclibPINVOKE.SCIWelratraPlaylist_getTitle(swigCPtr);
      return ret;
    }

    public virtual string getID() {
      string ret = sclibPINVOKE.SCIWelratraPlaylist_getID(swigCPtr);
      return ret;
    }
  }
}
