/*
 * Wraps one native entry of a music-service menu and exposes its id, texts, logo and banner flag
 * through sclibPINVOKE calls on the stored pointer. createDetail leads from an entry to a new
 * owning SCIMusicServiceDetail, which is the step after SCIMusicServiceMenu.getItemAt.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIMusicServiceMenuItem : SCIObj {
  private HandleRef swigCPtr;

  internal SCIMusicServiceMenuItem(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIMusicServiceMenuItem)) {
  }

  internal SCIMusicServiceMenuItem(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMusicServiceMenuItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMusicServiceMenuItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIMusicServiceMenuItem() {
      MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getID() {
    return sclibPINVOKE.SCIMusicServiceMenuItem_getID(swigCPtr);
  }

  public virtual SCImageResource getLogo() {
    // The logo wrapper is created with false, so it does not own or free the native image. No
    // zero-pointer check is made here.
    return new SCImageResource(sclibPINVOKE.SCIMusicServiceMenuItem_getLogo(swigCPtr), false);
  }

  public virtual string getName() {
    return sclibPINVOKE.SCIMusicServiceMenuItem_getName(swigCPtr);
  }

  public virtual string getShortDescription() {
    return sclibPINVOKE.SCIMusicServiceMenuItem_getShortDescription(swigCPtr);
  }

  public virtual string getInUseText() {
    return sclibPINVOKE.SCIMusicServiceMenuItem_getInUseText(swigCPtr);
  }

  public virtual bool showPreviewBanner() {
    return sclibPINVOKE.SCIMusicServiceMenuItem_showPreviewBanner(swigCPtr);
  }

  public virtual SCIMusicServiceDetail createDetail() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceMenuItem_createDetail(swigCPtr);
    // Each call makes a separate owning detail wrapper, and a zero pointer yields null.
    return (cPtr == IntPtr.Zero) ? null : new SCIMusicServiceDetail(cPtr, true);
  }
}
}
