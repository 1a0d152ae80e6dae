/*
 * Wraps a native browse delegate for local music: it reports authorization, looks up item info and
 * media collections by id, returns the root item, related object ids and a search delegate.
 * Pointer results become owning wrappers or null on a zero pointer, enums cross as ints, and the
 * id-based calls rethrow any exception recorded on the native side.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;
public class SCIMusicServerBrowseDelegate : SCIObj {
    
    internal SCIMusicServerBrowseDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIMusicServerBrowseDelegate)) {}

    internal SCIMusicServerBrowseDelegate(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMusicServerBrowseDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMusicServerBrowseDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private HandleRef swigCPtr;

  public override IntPtr getNativeCPtr() { 
        return swigCPtr.Handle; 
  }

  ~SCIMusicServerBrowseDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The native int is cast straight to Authorization, so a value outside 0 to 2 gives an undefined
  /// enum value rather than an error.
  /// </summary>
  public virtual SCIMusicServerBrowseDelegate.Authorization getAuthorization() {
    return (SCIMusicServerBrowseDelegate.Authorization)sclibPINVOKE.SCIMusicServerBrowseDelegate_getAuthorization(swigCPtr);
  }

  public virtual SCILocalMusicBrowseItemInfo getLocalMusicItemInfoForId(string id) {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServerBrowseDelegate_getLocalMusicItemInfoForId(swigCPtr, id);
    SCILocalMusicBrowseItemInfo ret = (cPtr == IntPtr.Zero) ? null : new SCILocalMusicBrowseItemInfo(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCILocalMediaCollection getLocalMediaCollectionForId(string id) {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServerBrowseDelegate_getLocalMediaCollectionForId(swigCPtr, id);
    SCILocalMediaCollection ret = (cPtr == IntPtr.Zero) ? null : new SCILocalMediaCollection(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no id and, unlike the id lookups, skips the pending-exception check.
  /// </summary>
  public virtual SCILocalMusicBrowseItemInfo getRootItem() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServerBrowseDelegate_getRootItem(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCILocalMusicBrowseItemInfo(cPtr, true);
  }

  /// <summary>
  /// The association type is sent by position, for example ALBUM_TRACKS as 2.
  /// </summary>
  public virtual string getObjectIdForAssociationType(string trackId, SCIMusicServerBrowseDelegate.AssociationType type) {
    string ret = sclibPINVOKE.SCIMusicServerBrowseDelegate_getObjectIdForAssociationType(swigCPtr, trackId, (int)type);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new owning wrapper for the returned pointer.
  /// </summary>
  public virtual SCILocalMusicSearchableDelegate getLocalMusicSearchableDelegate() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServerBrowseDelegate_getLocalMusicSearchableDelegate(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCILocalMusicSearchableDelegate(cPtr, true);
  }

  /// <summary>
  /// Values 0 to 2 in declaration order must match the native numbering, because conversions are
  /// plain casts.
  /// </summary>
  public enum Authorization {
    AUTHORIZATION_NOT_DETERMINED,
    AUTHORIZATION_GRANTED,
    AUTHORIZATION_DENIED
  }

  public enum AssociationType {
    ARTIST_ALBUMS,
    ARTIST_TRACKS,
    ALBUM_TRACKS
  }

}

}
