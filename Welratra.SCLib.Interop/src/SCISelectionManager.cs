/*
 * Managed handle for a native selection manager that selects or clears all items or an index range
 * and reports the current selection, forwarding every call through swigCPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCISelectionManager : SCIObj {
  internal SCISelectionManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISelectionManager)) {}
  internal SCISelectionManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISelectionManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);

  }

  internal static HandleRef getCPtr(SCISelectionManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  
  ~SCISelectionManager() {
    MarkObjectToBeFreed();
  }
  
 protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private HandleRef swigCPtr;

  public virtual void selectAll() {
    sclibPINVOKE.SCISelectionManager_selectAll(swigCPtr);
  }

  public virtual void deselectAll() {
    sclibPINVOKE.SCISelectionManager_deselectAll(swigCPtr);
  }

  /// <summary>
  /// nIndex and nCount are unsigned and passed as given, with no bounds check here. For example,
  /// selectRange(2, 3) asks native code to select three items starting at index 2.
  /// </summary>
  public virtual void selectRange(uint nIndex, uint nCount) {
    sclibPINVOKE.SCISelectionManager_selectRange(swigCPtr, nIndex, nCount);
  }

  public virtual void deselectRange(uint nIndex, uint nCount) {
    sclibPINVOKE.SCISelectionManager_deselectRange(swigCPtr, nIndex, nCount);
  }

  public virtual int getNumOfSelectedItems() {
    return sclibPINVOKE.SCISelectionManager_getNumOfSelectedItems(swigCPtr);
  }

  /// <summary>
  /// Returns null when the native call gives a zero pointer; otherwise the array is wrapped with
  /// the ownership flag set to true.
  /// </summary>
  public virtual SCIIntArray getSelectedItems() {
    IntPtr cPtr = sclibPINVOKE.SCISelectionManager_getSelectedItems(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIIntArray(cPtr, true);
  }
}

}
