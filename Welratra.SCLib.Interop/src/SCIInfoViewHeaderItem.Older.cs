/*
 * Wraps a native header item and reads its label and value strings through sclibPINVOKE calls on
 * swigCPtr. SCIInfoViewHeaderDataSource.getItemAtIndex creates these wrappers with ownership of
 * the native object.
 */
#pragma warning disable 1591

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIInfoViewHeaderItem : SCIObj {
  private HandleRef swigCPtr;

  internal SCIInfoViewHeaderItem(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIInfoViewHeaderItem)) {
  }
  /// <summary>
  /// Keeps the original pointer in swigCPtr for this class's calls, while the base receives the
  /// upcast pointer and the delegate that frees it.
  /// </summary>
  internal SCIInfoViewHeaderItem(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInfoViewHeaderItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInfoViewHeaderItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  ~SCIInfoViewHeaderItem() {
    // The finalizer passes release to MarkObjectToBeFreed, which here leaves it all to the base.
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getLabel() {
    string ret = sclibPINVOKE.SCIInfoViewHeaderItem_getLabel(swigCPtr);
    return ret;
  }

  public virtual string getValue() {
    string ret = sclibPINVOKE.SCIInfoViewHeaderItem_getValue(swigCPtr);
    return ret;
  }
}

}
