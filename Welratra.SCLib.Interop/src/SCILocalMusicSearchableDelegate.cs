/*
 * Managed wrapper over a native searchable-source object. Each virtual method forwards to its
 * native function through sclibPINVOKE using the stored pointer, and subclasses may override these
 * methods.
 */
using System;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCILocalMusicSearchableDelegate : SCIObj {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SCILocalMusicSearchableDelegate(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCILocalMusicSearchableDelegate) {
  }

  /// <summary>
  /// The base is given the upcast pointer, while swigCPtr keeps the pointer typed for this class.
  /// </summary>
  internal SCILocalMusicSearchableDelegate(global::System.IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILocalMusicSearchableDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCILocalMusicSearchableDelegate obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public override global::System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCILocalMusicSearchableDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// A zero pointer becomes null. Otherwise the result is wrapped with cMemoryOwn true, so the new
  /// SCIStringArray takes over that flag for the native array.
  /// </summary>
  public virtual SCIStringArray getCategoryIDs() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCILocalMusicSearchableDelegate_getCategoryIDs(swigCPtr);
    return (cPtr == global::System.IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual string getTitle() {
    string ret = sclibPINVOKE.SCILocalMusicSearchableDelegate_getTitle(swigCPtr);
    return ret;
  }

  public virtual string getLogoURI() {
    string ret = sclibPINVOKE.SCILocalMusicSearchableDelegate_getLogoURI(swigCPtr);
    return ret;
  }

  /// <summary>
  /// After the native call returns, any exception recorded as pending during the call is retrieved
  /// and thrown here. The string is returned only when nothing is pending.
  /// </summary>
  public virtual string objectIdForSearch(string sSearchCategory, string sSearchTerm) {
    string ret = sclibPINVOKE.SCILocalMusicSearchableDelegate_objectIdForSearch(swigCPtr, sSearchCategory, sSearchTerm);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
