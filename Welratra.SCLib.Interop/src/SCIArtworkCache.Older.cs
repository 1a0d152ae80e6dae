/*
 * Wraps a native artwork cache. requestArtwork asks it for an image by URI and art type and
 * returns an SCIArtworkData, while emptyCache and getTotalSizeInBytes manage and measure its
 * contents. SCIArtworkCacheManager hands these caches out.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIArtworkCache : SCIObj {
  private HandleRef swigCPtr;

  internal SCIArtworkCache(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIArtworkCache)) {
  }

  internal SCIArtworkCache(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIArtworkCache_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIArtworkCache obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIArtworkCache() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCIArtworkData requestArtwork(string sAAUri, SCIBrowseItem.SCAlbumArtType eType) {
    // The enum is sent as its int value; SCIArtworkData.getType casts the native int back to the
    // same enum.
    IntPtr cPtr = sclibPINVOKE.SCIArtworkCache_requestArtwork(swigCPtr, sAAUri, (int)eType);
    SCIArtworkData ret = (cPtr == IntPtr.Zero) ? null : new SCIArtworkData(cPtr, true);
    // The pending-exception check runs after the wrapper is built, so if native code recorded an
    // error the new SCIArtworkData is dropped and the stored exception is thrown instead.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void emptyCache() {
    sclibPINVOKE.SCIArtworkCache_emptyCache(swigCPtr);
  }

  public virtual uint getTotalSizeInBytes() {
    uint ret = sclibPINVOKE.SCIArtworkCache_getTotalSizeInBytes(swigCPtr);
    return ret;
  }

}

}
