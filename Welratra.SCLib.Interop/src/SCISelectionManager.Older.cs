/*
 * Drives selection on a native object: selectAll, deselectAll and the range calls change it, and
 * getNumOfSelectedItems and getSelectedItems read it back. Each call goes through sclibPINVOKE
 * with swigCPtr, and this class holds no selection state of its own.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISelectionManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCISelectionManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCISelectionManager) {
  }

  internal SCISelectionManager(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISelectionManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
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

  public virtual void selectAll() {
    sclibPINVOKE.SCISelectionManager_selectAll(swigCPtr);
  }

  public virtual void deselectAll() {
    sclibPINVOKE.SCISelectionManager_deselectAll(swigCPtr);
  }

  /// <summary>
  /// nIndex and nCount are unsigned and are forwarded without any check here. Negative values
  /// cannot be expressed, and range limits are not enforced in managed code.
  /// </summary>
  public virtual void selectRange(uint nIndex, uint nCount) {
    sclibPINVOKE.SCISelectionManager_selectRange(swigCPtr, nIndex, nCount);
  }

  public virtual void deselectRange(uint nIndex, uint nCount) {
    sclibPINVOKE.SCISelectionManager_deselectRange(swigCPtr, nIndex, nCount);
  }

  public virtual int getNumOfSelectedItems() {
    int ret = sclibPINVOKE.SCISelectionManager_getNumOfSelectedItems(swigCPtr);
    return ret;
  }

  public virtual SCIIntArray getSelectedItems() {
    IntPtr cPtr = sclibPINVOKE.SCISelectionManager_getSelectedItems(swigCPtr);
    // Returns null when native code yields no array; otherwise the SCIIntArray wrapper is built
    // with cMemoryOwn set to true.
    SCIIntArray ret = (cPtr == IntPtr.Zero) ? null : new SCIIntArray(cPtr, true);
    return ret;
  }

}

}
