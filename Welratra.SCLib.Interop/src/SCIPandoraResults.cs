/*
 * Wraps a native search result set split into artist, genre and track lists, each with a count and
 * a flag for further results, plus an optional direct match and an optional add-to-station
 * searchable. Each method forwards to sclibPINVOKE on the wrapped pointer.
 */
using System;

namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIPandoraResults : SCIObj {
  private HandleRef swigCPtr;

  internal SCIPandoraResults(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPandoraResults) {
  }

  internal SCIPandoraResults(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPandoraResults_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIPandoraResults obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  ~SCIPandoraResults() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The show-all flags are passed straight to the native object; nothing is stored on the managed
  /// side.
  /// </summary>
  public virtual void setShowAllArtists(bool bShow) {
    sclibPINVOKE.SCIPandoraResults_setShowAllArtists(swigCPtr, bShow);
  }

  public virtual void setShowAllGenres(bool bShow) {
    sclibPINVOKE.SCIPandoraResults_setShowAllGenres(swigCPtr, bShow);
  }

  public virtual void setShowAllTracks(bool bShow) {
    sclibPINVOKE.SCIPandoraResults_setShowAllTracks(swigCPtr, bShow);
  }

  /// <summary>
  /// Counts are unsigned, so zero is the smallest possible value and there is no negative sentinel.
  /// </summary>
  public virtual uint getNumArtistResults() {
    uint ret = sclibPINVOKE.SCIPandoraResults_getNumArtistResults(swigCPtr);
    return ret;
  }

  public virtual uint getNumGenreResults() {
    uint ret = sclibPINVOKE.SCIPandoraResults_getNumGenreResults(swigCPtr);
    return ret;
  }

  public virtual uint getNumTrackResults() {
    uint ret = sclibPINVOKE.SCIPandoraResults_getNumTrackResults(swigCPtr);
    return ret;
  }

  public virtual bool hasMoreArtistResults() {
    bool ret = sclibPINVOKE.SCIPandoraResults_hasMoreArtistResults(swigCPtr);
    return ret;
  }

  public virtual bool hasMoreGenreResults() {
    bool ret = sclibPINVOKE.SCIPandoraResults_hasMoreGenreResults(swigCPtr);
    return ret;
  }

  public virtual bool hasMoreTrackResults() {
    bool ret = sclibPINVOKE.SCIPandoraResults_hasMoreTrackResults(swigCPtr);
    return ret;
  }

  public virtual bool hasDirectMatch() {
    bool ret = sclibPINVOKE.SCIPandoraResults_hasDirectMatch(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A zero native pointer means no item and gives null; otherwise each call creates a new wrapper
  /// with the memory-own flag true, so two calls return two distinct wrappers.
  /// </summary>
  public virtual SCIBrowseItem getDirectMatchItem() {
    IntPtr cPtr = sclibPINVOKE.SCIPandoraResults_getDirectMatchItem(swigCPtr);
    SCIBrowseItem ret = (cPtr == IntPtr.Zero) ? null : new SCIBrowseItem(cPtr, true);
    return ret;
  }

  public virtual bool isAddToStationResult() {
    bool ret = sclibPINVOKE.SCIPandoraResults_isAddToStationResult(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Same null-or-new-wrapper rule as getDirectMatchItem, applied to the searchable.
  /// </summary>
  public virtual SCISearchable getAddToStationSearchable() {
    IntPtr cPtr = sclibPINVOKE.SCIPandoraResults_getAddToStationSearchable(swigCPtr);
    SCISearchable ret = (cPtr == IntPtr.Zero) ? null : new SCISearchable(cPtr, true);
    return ret;
  }

}

}
