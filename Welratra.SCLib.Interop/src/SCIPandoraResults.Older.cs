/*
 * Wraps a native Pandora search result so managed code can read artist and track result counts,
 * check whether more results or a direct match exist, and get the add-to-station target. Each
 * method passes swigCPtr to a matching sclibPINVOKE entry point. The two methods that return
 * objects wrap a non-zero pointer in a new owning wrapper and return null otherwise.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>[SCIPandoraResults.h]</para>
/// <para>  The Pandora search results interface.</para>
/// <para>  This interface represents the results from a Pandora search.</para>
/// </summary>

public class SCIPandoraResults : SCIObj {
  private HandleRef swigCPtr;
/*Custom Swig Code*/

internal SCIPandoraResults(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIPandoraResults ))
{
}

/// <summary>
/// The base receives the pointer after it is upcast to the base type, while swigCPtr keeps the
/// pointer as given, which every call in this class sends back to native code.
/// </summary>
internal SCIPandoraResults(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPandoraResults_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
}

/// <summary>
/// A null wrapper becomes a zero handle, so native code receives a null pointer and no
/// NullReferenceException is thrown here.
/// </summary>
internal static HandleRef getCPtr(SCIPandoraResults obj) {
return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
}
/*Custom Swig Code*/

public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  /// <summary>
  /// The finalizer does not free anything itself; it only calls MarkObjectToBeFreed.
  /// </summary>
  ~SCIPandoraResults() {
MarkObjectToBeFreed();
  }

  protected override
void MarkObjectToBeFreed() {
base.MarkObjectToBeFreed();
  }
/*Custom Code*/
public virtual void setShowAllArtists(bool bShow) {
    // The flag goes straight to the native object, and nothing is cached on the managed side.
    sclibPINVOKE.SCIPandoraResults_setShowAllArtists(swigCPtr, bShow);
  }

  public virtual void setShowAllTracks(bool bShow) {
    sclibPINVOKE.SCIPandoraResults_setShowAllTracks(swigCPtr, bShow);
  }

  public virtual uint getNumArtistResults() {
    uint ret = sclibPINVOKE.SCIPandoraResults_getNumArtistResults(swigCPtr);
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

  public virtual bool hasMoreTrackResults() {
    bool ret = sclibPINVOKE.SCIPandoraResults_hasMoreTrackResults(swigCPtr);
    return ret;
  }

  public virtual bool hasDirectMatch() {
    bool ret = sclibPINVOKE.SCIPandoraResults_hasDirectMatch(swigCPtr);
    return ret;
  }

  public virtual SCIBrowseItem getDirectMatchItem() {
    IntPtr cPtr = sclibPINVOKE.SCIPandoraResults_getDirectMatchItem(swigCPtr);
    // A zero pointer means no item and gives null. Otherwise the wrapper is built with cMemoryOwn
    // true, so it owns the returned native object.
    SCIBrowseItem ret = (cPtr == IntPtr.Zero) ? null : new SCIBrowseItem(cPtr, true);
    return ret;
  }

  public virtual bool isAddToStationResult() {
    bool ret = sclibPINVOKE.SCIPandoraResults_isAddToStationResult(swigCPtr);
    return ret;
  }

  public virtual SCISearchable getAddToStationSearchable() {
    IntPtr cPtr = sclibPINVOKE.SCIPandoraResults_getAddToStationSearchable(swigCPtr);
    SCISearchable ret = (cPtr == IntPtr.Zero) ? null : new SCISearchable(cPtr, true);
    return ret;
  }

}

}
