/*
 * Wraps a native item with a selected flag that setSelected writes and isSelected reads back, both
 * through sclibPINVOKE with the swigCPtr handle.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISelectableItem : SCIObj {
  private HandleRef swigCPtr;

  internal SCISelectableItem(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCISelectableItem) {
  }

  internal SCISelectableItem(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISelectableItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // swigCPtr keeps the pointer as passed in, while the base received the
    // SCISelectableItem_SWIGUpcast result; getNativeCPtr and the forwarded calls use this
    // unconverted one.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISelectableItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISelectableItem() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isSelected() {
    bool ret = sclibPINVOKE.SCISelectableItem_isSelected(swigCPtr);
    return ret;
  }

  public virtual void setSelected(bool bSelected) {
    sclibPINVOKE.SCISelectableItem_setSelected(swigCPtr, bSelected);
  }

}

}
