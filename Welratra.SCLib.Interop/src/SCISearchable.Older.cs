/*
 * Exposes a native searchable object's text, logo and category data to managed code, forwarding
 * each getter through sclibPINVOKE with the swigCPtr handle. Construction stores the raw pointer
 * in swigCPtr and passes the SCISearchable_SWIGUpcast result to SCIObj, so the two may differ.
 * Getters that return objects turn a zero pointer into null and otherwise wrap the result with
 * cMemoryOwn true.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISearchable : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Chains to the three-argument constructor with delete_SCISearchable as the destructor delegate.
  /// </summary>
  internal SCISearchable(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCISearchable) {
  }

  internal SCISearchable(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISearchable_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISearchable obj) {
    // A null wrapper maps to a HandleRef over IntPtr.Zero, so native calls receive a zero pointer
    // rather than this code dereferencing obj.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISearchable() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getBrowseCPID() {
    string ret = sclibPINVOKE.SCISearchable_getBrowseCPID(swigCPtr);
    return ret;
  }

  public virtual string getTitle() {
    string ret = sclibPINVOKE.SCISearchable_getTitle(swigCPtr);
    return ret;
  }

  public virtual string getShortTitle() {
    string ret = sclibPINVOKE.SCISearchable_getShortTitle(swigCPtr);
    return ret;
  }

  public virtual string getPresentationTextForSearch() {
    string ret = sclibPINVOKE.SCISearchable_getPresentationTextForSearch(swigCPtr);
    return ret;
  }

  public virtual string getLogoURL() {
    string ret = sclibPINVOKE.SCISearchable_getLogoURL(swigCPtr);
    return ret;
  }

  public virtual SCIBrowseItem.SCAlbumArtType getLogoType() {
    // The cast from the native integer does not check the value, so a number outside
    // SCAlbumArtType's named members passes through unchanged.
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCISearchable_getLogoType(swigCPtr);
    return ret;
  }

  public virtual SCIServiceDescriptor getServiceDescriptor() {
    IntPtr cPtr = sclibPINVOKE.SCISearchable_getServiceDescriptor(swigCPtr);
    SCIServiceDescriptor ret = (cPtr == IntPtr.Zero) ? null : new SCIServiceDescriptor(cPtr, true);
    return ret;
  }

  public virtual SCIEnumerator getCategories() {
    IntPtr cPtr = sclibPINVOKE.SCISearchable_getCategories(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

}

}
