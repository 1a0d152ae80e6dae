/*
 * Wraps one native display-type object and reads its id, theme, list mode and thumbnail style. The
 * native pointer is kept twice: an upcast copy goes to SCIObj and the original stays in swigCPtr
 * for calls specific to this type. Each getter forwards to sclibPINVOKE, and integer results are
 * cast straight to enums nested in SCIBrowseListPresentationMap.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIDisplayType : SCIObj {
  private HandleRef swigCPtr;

  internal SCIDisplayType(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIDisplayType)) {
  }

  /// <summary>
  /// SCIObj receives the upcast pointer, while cPtr itself is kept for this type's own native
  /// calls.
  /// </summary>
  internal SCIDisplayType(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDisplayType_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDisplayType obj) {
    // A null wrapper becomes a zero handle, so native calls get a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer only calls MarkObjectToBeFreed; the destructor delegate and ownership flag given
  /// at construction were handed to SCIObj.
  /// </summary>
  ~SCIDisplayType() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getId() {
    return sclibPINVOKE.SCIDisplayType_getId(swigCPtr);
  }

  public virtual SCIBrowseListPresentationMap.SCPresentationTheme getTheme() {
    // The cast has no range check, so an integer outside the enum still comes back as an unnamed
    // enum value.
    return (SCIBrowseListPresentationMap.SCPresentationTheme)sclibPINVOKE.SCIDisplayType_getTheme(swigCPtr);
  }

  public virtual SCIBrowseListPresentationMap.SCListPresentationType getMode() {
    return (SCIBrowseListPresentationMap.SCListPresentationType)sclibPINVOKE.SCIDisplayType_getMode(swigCPtr);
  }

  public virtual SCIBrowseListPresentationMap.SCListItemThumbnailsPresentationType getItemThumbnailsType() {
    return (SCIBrowseListPresentationMap.SCListItemThumbnailsPresentationType)sclibPINVOKE.SCIDisplayType_getItemThumbnailsType(swigCPtr);
  }

}

}
