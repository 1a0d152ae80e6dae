/*
 * Drives the play queue from managed code. It builds operation objects that remove, reorder, move
 * or save items; reads the current index, whether the queue is in use and a recommended title; and
 * lists playlists through a callback or an enumerator. Each create method returns a new owning
 * SCIOp wrapper, or null when native code returns a zero pointer. Only the save method checks for
 * a pending exception.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>[SCIPlayQueueMgr.h]</para>
/// </summary>

public class SCIPlayQueueMgr : SCIObj {
  private HandleRef swigCPtr;
/*Custom Swig Code*/

internal SCIPlayQueueMgr(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIPlayQueueMgr ))
{
}

/// <summary>
/// The base gets the upcast pointer, and swigCPtr keeps the pointer as given, which every method
/// here passes to native code.
/// </summary>
internal SCIPlayQueueMgr(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPlayQueueMgr_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
}

internal static HandleRef getCPtr(SCIPlayQueueMgr obj) {
return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
}
/*Custom Swig Code*/

public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  ~SCIPlayQueueMgr() {
MarkObjectToBeFreed();
  }

  protected override
void MarkObjectToBeFreed() {
base.MarkObjectToBeFreed();
  }
/*Custom Code*/

  public virtual SCIOp createRemoveItemOp(uint ulIdx) {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createRemoveItemOp(swigCPtr, ulIdx);
    // Gives null when native code creates no operation. Otherwise the wrapper owns the returned
    // op.
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createRemoveAllItemsOp() {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createRemoveAllItemsOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createReorderItemsOp(uint ulFromIdx, uint ulNumOfItems, uint ulToIdx) {
    // The start, count and destination are passed unchanged. Nothing on the managed side checks
    // them against the queue size, so an out-of-range value is left for native code to deal with.
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createReorderItemsOp(swigCPtr, ulFromIdx, ulNumOfItems, ulToIdx);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual void getWelratraPlaylists(SCIGetWelratraPlaylistsCB pCB) {
    // Results come back through pCB, and a null callback becomes a zero pointer.
    // getWelratraPlaylistsEnum offers the same listing as an owning enumerator.
    sclibPINVOKE.SCIPlayQueueMgr_getWelratraPlaylists(swigCPtr, SCIGetWelratraPlaylistsCB.getCPtr(pCB));
  }

  public virtual SCIEnumerator getWelratraPlaylistsEnum() {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_getWelratraPlaylistsEnum(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual SCIStringInput getWelratraPlaylistValidator() {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_getWelratraPlaylistValidator(swigCPtr);
    // Gives null when native code returns a zero pointer. Otherwise the validator wrapper owns the
    // native object.
    SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSaveToWelratraPlaylistOp(string sTitle, string sWelratraPlaylistID) {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createSaveToWelratraPlaylistOp(swigCPtr, sTitle, sWelratraPlaylistID);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    // Both strings are marshalled to native code. If that call left a pending exception, it is
    // thrown here after the op wrapper is built, so that wrapper is never returned and is only
    // reclaimed through its finalizer.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOp createRemoveSelectedItemsOp() {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createRemoveSelectedItemsOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createMoveSelectedItemsOp(uint ulToIdx) {
    // Only the destination index is passed. Which items move is not supplied from here.
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createMoveSelectedItemsOp(swigCPtr, ulToIdx);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual int getCurrentItemIndex() {
    // The result is signed, unlike the uint indexes the create methods take, so a negative value
    // can come back. Check it before using it as an index.
    int ret = sclibPINVOKE.SCIPlayQueueMgr_getCurrentItemIndex(swigCPtr);
    return ret;
  }

  public virtual bool isInUse() {
    bool ret = sclibPINVOKE.SCIPlayQueueMgr_isInUse(swigCPtr);
    return ret;
  }

  public virtual string getRecommendedTitle() {
    string ret = sclibPINVOKE.SCIPlayQueueMgr_getRecommendedTitle(swigCPtr);
    return ret;
  }

}

}
