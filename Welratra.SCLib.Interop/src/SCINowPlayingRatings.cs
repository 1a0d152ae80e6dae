/*
 * Wraps the native ratings of the current item, addressed by index. numberOfRatings gives the
 * count, and each per-index getter forwards the index to native code with no managed range check.
 * Enum results come back as ints and are cast directly, so the member order of the enums is part
 * of the contract with native code.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCINowPlayingRatings : SCIObj {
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

  public enum RatingState {
    RATING_RATED,
    RATING_UNRATED
  }

  /// <summary>
  /// Member order fixes the numbers: RATING_UNKNOWN is 0, RATING_STAR 1 and so on up to RATING_BAN
  /// at 6, which getRatingType relies on when it casts the native int.
  /// </summary>
  public enum RatingType {
    RATING_UNKNOWN,
    RATING_STAR,
    RATING_THUMBSUP,
    RATING_THUMBSDOWN,
    RATING_LOVE,
    RATING_HATE,
    RATING_BAN
  }

  public virtual int numberOfRatings() {
    return sclibPINVOKE.SCINowPlayingRatings_numberOfRatings(swigCPtr);
  }

  public virtual bool isRatingVisible(int ixRating) {
    return sclibPINVOKE.SCINowPlayingRatings_isRatingVisible(swigCPtr, ixRating);
  }

  public virtual SCImageResource getRatingImage(int ixRating) {
    // The returned pointer is wrapped directly with the ownership flag set; unlike
    // getActionForRating, a zero pointer is not turned into null here.
    return new SCImageResource(sclibPINVOKE.SCINowPlayingRatings_getRatingImage(swigCPtr, ixRating), true);
  }

  public virtual SCIBrowseItem.SCAlbumArtType getRatingImageType(int ixRating) {
    // The native int is cast to SCIBrowseItem.SCAlbumArtType, so its numbering must match that
    // enum.
    return (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCINowPlayingRatings_getRatingImageType(swigCPtr, ixRating);
  }

  public virtual string getRatingImageURL(int ixRating) {
    return sclibPINVOKE.SCINowPlayingRatings_getRatingImageURL(swigCPtr, ixRating);
  }

  public virtual string getRatingDisplayString(int ixRating) {
    return sclibPINVOKE.SCINowPlayingRatings_getRatingDisplayString(swigCPtr, ixRating);
  }

  public virtual SCIActionContext getActionForRating(int ixRating) {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingRatings_getActionForRating(swigCPtr, ixRating);
    // A zero pointer becomes null; otherwise the action context wrapper is built with its
    // ownership flag set.
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }

  public virtual SCINowPlayingRatings.RatingType getRatingType(int ixRating) {
    return (SCINowPlayingRatings.RatingType)sclibPINVOKE.SCINowPlayingRatings_getRatingType(swigCPtr, ixRating);
  }

  public virtual bool isRated(int ixRating) {
    return sclibPINVOKE.SCINowPlayingRatings_isRated(swigCPtr, ixRating);
  }

  public virtual int getRepresentativeRating() {
    return sclibPINVOKE.SCINowPlayingRatings_getRepresentativeRating(swigCPtr);
  }

}

}
