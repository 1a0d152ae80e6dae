/*
 * Wraps a native playlist object and exposes its title and identifier as managed strings. Both
 * getters forward the held native pointer to sclibPINVOKE and return the result directly. Neither
 * getter checks for a pending native exception.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCIWelratraPlaylist : SCIObj {
  private HandleRef swigCPtr;

  internal SCIWelratraPlaylist(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWelratraPlaylist)) {
  }

  internal SCIWelratraPlaylist(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) 
      : base(sclibPINVOKE.SCIWelratraPlaylist_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // This field holds the playlist-typed pointer, while the base class receives the pointer
    // upcast to SCIObj.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIWelratraPlaylist obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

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
    // The identifier is returned exactly as the native call gives it, with no conversion here.
    string ret = sclibPINVOKE.SCIWelratraPlaylist_getID(swigCPtr);
    return ret;
  }

}

}
