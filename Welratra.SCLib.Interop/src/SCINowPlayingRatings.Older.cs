/*
 * Exposes a native list of ratings, each addressed by the index ixRating, with its visibility,
 * image type, image URL, display text and an action. Every accessor passes the index to native
 * code unchanged and does no range check of its own. numberOfRatings reports the count that
 * callers index against.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCINowPlayingRatings : SCIObj {
  /// <summary>
  /// Holds the pointer as this type, apart from the upcast pointer given to the base class. Because
  /// it is a HandleRef, this wrapper stays reachable while a native call that uses it is running.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCINowPlayingRatings(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINowPlayingRatings)) {}
  internal SCINowPlayingRatings(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINowPlayingRatings_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINowPlayingRatings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	 return swigCPtr.Handle;
  }

  ~SCINowPlayingRatings() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
	 base.MarkObjectToBeFreed();
  }

  public virtual int numberOfRatings() {
    int ret = sclibPINVOKE.SCINowPlayingRatings_numberOfRatings(swigCPtr);
    return ret;
  }

  public virtual bool isRatingVisible(int ixRating) {
    bool ret = sclibPINVOKE.SCINowPlayingRatings_isRatingVisible(swigCPtr, ixRating);
    return ret;
  }

  public virtual SCIBrowseItem.SCAlbumArtType getRatingImageType(int ixRating) {
    // The native integer is cast straight to the enum, so a value that matches no member is passed
    // through unchanged.
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCINowPlayingRatings_getRatingImageType(swigCPtr, ixRating);
    return ret;
  }

  public virtual string getRatingImageURL(int ixRating) {
    string ret = sclibPINVOKE.SCINowPlayingRatings_getRatingImageURL(swigCPtr, ixRating);
    return ret;
  }

  public virtual string getRatingDisplayString(int ixRating) {
    string ret = sclibPINVOKE.SCINowPlayingRatings_getRatingDisplayString(swigCPtr, ixRating);
    return ret;
  }

  public virtual SCIActionContext getActionForRating(int ixRating) {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingRatings_getActionForRating(swigCPtr, ixRating);
    // The action wrapper owns its native object, and a zero pointer gives null.
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    return ret;
  }

}

}
