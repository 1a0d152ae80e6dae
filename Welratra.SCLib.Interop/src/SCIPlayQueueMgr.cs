/*
 * Wraps a native play-queue manager handle and exposes most queue edits as factory methods that
 * return operation objects, rather than changing the queue directly. Each call forwards the stored
 * native pointer and its arguments to sclibPINVOKE. A non-zero result is wrapped in a new owning
 * wrapper, and a zero pointer becomes null. The methods that pass strings then check the
 * pending-exception slot and rethrow whatever the native side recorded. Playlist lookups come back
 * either through a supplied callback object or as an enumerator.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIPlayQueueMgr : SCIObj {
  /// <summary>
  /// Pointer to the native object as this type; the base class receives the upcast pointer instead,
  /// so the two can differ. HandleRef keeps this wrapper reachable until each native call that uses
  /// it returns.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIPlayQueueMgr(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPlayQueueMgr) {
  }
  internal SCIPlayQueueMgr(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPlayQueueMgr_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIPlayQueueMgr obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	  return swigCPtr.Handle;
  }
  /// <summary>
  /// The finalizer routes cleanup through MarkObjectToBeFreed; the override below only forwards to
  /// the base, so release behaviour is decided there.
  /// </summary>
  ~SCIPlayQueueMgr() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCIOpAddTracksToQueue createAppendItemsOp(SCIStringArray pItemsURI, SCIStringArray pItemsMetadata, bool bSetSource, bool bPlayNow, uint ulUpdateID) {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createAppendItemsOp(swigCPtr, SCIStringArray.getCPtr(pItemsURI), SCIStringArray.getCPtr(pItemsMetadata), bSetSource, bPlayNow, ulUpdateID);
    // Passing true makes the new wrapper the owner of the returned native operation; a zero
    // pointer yields null, which callers must check for.
    return (cPtr == IntPtr.Zero) ? null : new SCIOpAddTracksToQueue(cPtr, true);
  }

  public virtual SCIOpAddTracksToQueue createInsertItemsOp(SCIStringArray pitemsURI, SCIStringArray pitemsMetadata, uint ulIdx, bool bSetSource, bool bPlayNow, uint ulUpdateID) {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createInsertItemsOp(swigCPtr, SCIStringArray.getCPtr(pitemsURI), SCIStringArray.getCPtr(pitemsMetadata), ulIdx, bSetSource, bPlayNow, ulUpdateID);
    return (cPtr == IntPtr.Zero) ? null : new SCIOpAddTracksToQueue(cPtr, true);
  }

  /// <summary>
  /// Start index and count are passed as unsigned values with no range check on this side.
  /// </summary>
  public virtual SCIOpGenericUpdateQueue createRemoveItemsOp(uint ulStartIdx, uint ulNumItems, uint ulUpdateID) {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createRemoveItemsOp(swigCPtr, ulStartIdx, ulNumItems, ulUpdateID);
    return (cPtr == IntPtr.Zero) ? null : new SCIOpGenericUpdateQueue(cPtr, true);
  }

  public virtual SCIOpGenericUpdateQueue createRemoveAllItemsOp(uint ulUpdateID) {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createRemoveAllItemsOp(swigCPtr, ulUpdateID);
    return (cPtr == IntPtr.Zero) ? null : new SCIOpGenericUpdateQueue(cPtr, true);
  }

  public virtual SCIOpQueueReplaceAllTracks createReplaceAllTracksOp(SCIStringArray pitemsURI, SCIStringArray pitemsMetadata, uint ulCurrentTrackIndex, string sNewCurrentTrackIndices, uint ulUpdateID) {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createReplaceAllTracksOp(swigCPtr, SCIStringArray.getCPtr(pitemsURI), SCIStringArray.getCPtr(pitemsMetadata), ulCurrentTrackIndex, sNewCurrentTrackIndices, ulUpdateID);
    SCIOpQueueReplaceAllTracks ret = (cPtr == IntPtr.Zero) ? null : new SCIOpQueueReplaceAllTracks(cPtr, true);
    // The result is wrapped before this check, so if a native error was recorded the exception is
    // thrown and the wrapper just built is never returned.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOpAddTracksToQueue createAddReplaceAllTracksOp(SCIStringArray pitemsURI, SCIStringArray pitemsMetadata, uint ulCurrentTrackIndex, string sNewCurrentTrackIndices, uint ulUpdateID) {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createAddReplaceAllTracksOp(swigCPtr, SCIStringArray.getCPtr(pitemsURI), SCIStringArray.getCPtr(pitemsMetadata), ulCurrentTrackIndex, sNewCurrentTrackIndices, ulUpdateID);
    SCIOpAddTracksToQueue ret = (cPtr == IntPtr.Zero) ? null : new SCIOpAddTracksToQueue(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All three indices go to native code as given; this wrapper does no bounds or overlap checks.
  /// </summary>
  public virtual SCIOpGenericUpdateQueue createReorderItemsOp(uint ulFromIdx, uint ulNumOfItems, uint ulToIdx, uint ulUpdateID) {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createReorderItemsOp(swigCPtr, ulFromIdx, ulNumOfItems, ulToIdx, ulUpdateID);
    return (cPtr == IntPtr.Zero) ? null : new SCIOpGenericUpdateQueue(cPtr, true);
  }

  /// <summary>
  /// Returns nothing; results reach the caller only through the supplied pCB object, whereas
  /// getWelratraPlaylistsEnum below returns them as an enumerator.
  /// </summary>
  public virtual void getWelratraPlaylists(SCIGetWelratraPlaylistsCB pCB) {
    sclibPINVOKE.SCIPlayQueueMgr_getWelratraPlaylists(swigCPtr, SCIGetWelratraPlaylistsCB.getCPtr(pCB));
  }

  public virtual SCIEnumerator getWelratraPlaylistsEnum() {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_getWelratraPlaylistsEnum(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual SCIStringInput getWelratraPlaylistValidator() {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_getWelratraPlaylistValidator(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
  }

  public virtual SCIOp createSaveToWelratraPlaylistOp(string sTitle, string sWelratraPlaylistID) {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createSaveToWelratraPlaylistOp(swigCPtr, sTitle, sWelratraPlaylistID);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no indices, so which items count as selected is state held by the native manager.
  /// </summary>
  public virtual SCIOp createRemoveSelectedItemsOp() {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createRemoveSelectedItemsOp(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  public virtual SCIOp createMoveSelectedItemsOp(uint ulToIdx) {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createMoveSelectedItemsOp(swigCPtr, ulToIdx);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  /// <summary>
  /// Returned as a signed int, unlike the unsigned indices that the edit methods accept.
  /// </summary>
  public virtual int getCurrentItemIndex() {
    return sclibPINVOKE.SCIPlayQueueMgr_getCurrentItemIndex(swigCPtr);
  }

  public virtual bool isInUse() {
    return sclibPINVOKE.SCIPlayQueueMgr_isInUse(swigCPtr);
  }

  public virtual string getRecommendedTitle() {
    return sclibPINVOKE.SCIPlayQueueMgr_getRecommendedTitle(swigCPtr);
  }

  public virtual string getTrackCountTitle() {
    return sclibPINVOKE.SCIPlayQueueMgr_getTrackCountTitle(swigCPtr);
  }

/*Custom Code*/

  public virtual SCIOp createRemoveItemOp(uint ulIdx) {
    // Takes no string argument, so like the other index-only methods it skips the
    // pending-exception check.
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueueMgr_createRemoveItemOp(swigCPtr, ulIdx);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

}

}
