/*
 * Managed handle for a native selectable item; each method forwards to the native function of the
 * same name through swigCPtr and returns its result unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCISelectableItem : SCIObj {
  internal SCISelectableItem(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISelectableItem)) {}
  /// <summary>
  /// The base gets the upcast pointer, while swigCPtr keeps the original one used by the selection
  /// calls below.
  /// </summary>
  internal SCISelectableItem(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISelectableItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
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

  private HandleRef swigCPtr;

  public virtual bool canSelect() {
    return sclibPINVOKE.SCISelectableItem_canSelect(swigCPtr);
  }

  public virtual bool isSelected() {
    return sclibPINVOKE.SCISelectableItem_isSelected(swigCPtr);
  }

  /// <summary>
  /// The new state is passed straight through with no check against canSelect, so native code
  /// decides whether it takes effect.
  /// </summary>
  public virtual void setSelected(bool bSelected) {
    sclibPINVOKE.SCISelectableItem_setSelected(swigCPtr, bSelected);
  }
}

}
