/*
 * Wraps a native browse-list presentation map, letting managed code ask how a browse item or data
 * source should be shown: which display type, which list layout and which thumbnail style. Each
 * query passes this wrapper's handle and the argument's handle to a sclibPINVOKE entry point. It
 * then converts the result either into a new owning SCIDisplayType, with a zero pointer giving
 * null, or into one of the nested enums by casting the returned integer.
 */
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIBrowseListPresentationMap : SCIObj {
  /// <summary>
  /// Raw pointer to this type's native object, kept apart from the upcast pointer given to the base
  /// class; wrapping it in a HandleRef keeps this wrapper reachable while a native call runs.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIBrowseListPresentationMap(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBrowseListPresentationMap)) {}

  /// <summary>
  /// The base gets the pointer after SCIBrowseListPresentationMap_SWIGUpcast, while swigCPtr keeps
  /// the original, so calls made here and calls made through SCIObj each receive the pointer they
  /// expect.
  /// </summary>
  internal SCIBrowseListPresentationMap(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBrowseListPresentationMap_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBrowseListPresentationMap obj) {
    // A null wrapper becomes a zero handle, so the queries below pass a null native pointer for a
    // null argument instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBrowseListPresentationMap() {
    // The finalizer only hands the object to MarkObjectToBeFreed, whose override below passes
    // straight up to SCIObj.
    MarkObjectToBeFreed();
  }

	protected override void MarkObjectToBeFreed() {
		base.MarkObjectToBeFreed();
	}

  public virtual SCIDisplayType getDisplayTypeForPushedItem(SCIBrowseItem pItem) {
    IntPtr cPtr = sclibPINVOKE.SCIBrowseListPresentationMap_getDisplayTypeForPushedItem(swigCPtr, SCIBrowseItem.getCPtr(pItem));
    // The result is wrapped with ownership set to true, so the returned SCIDisplayType is marked
    // as responsible for freeing the native object.
    return (cPtr == IntPtr.Zero) ? null : new SCIDisplayType(cPtr, true);
  }

  public virtual SCIDisplayType getDisplayTypeForDataSource(SCIBrowseDataSource pSource) {
    IntPtr cPtr = sclibPINVOKE.SCIBrowseListPresentationMap_getDisplayTypeForDataSource(swigCPtr, SCIBrowseDataSource.getCPtr(pSource));
    return (cPtr == IntPtr.Zero) ? null : new SCIDisplayType(cPtr, true);
  }

  public virtual SCIBrowseListPresentationMap.SCListPresentationType getPresentationForPushedItem(SCIBrowseItem pItem) {
    // The integer is cast by position with no range check: 2 becomes PRESENTATION_GRID, and a
    // value above 9 yields an enum value with no name.
    return (SCIBrowseListPresentationMap.SCListPresentationType)sclibPINVOKE.SCIBrowseListPresentationMap_getPresentationForPushedItem(swigCPtr, SCIBrowseItem.getCPtr(pItem));
  }

  public virtual SCIBrowseListPresentationMap.SCListPresentationType getPresentationForDataSource(SCIBrowseDataSource pSource) {
    return (SCIBrowseListPresentationMap.SCListPresentationType)sclibPINVOKE.SCIBrowseListPresentationMap_getPresentationForDataSource(swigCPtr, SCIBrowseDataSource.getCPtr(pSource));
  }

  public virtual SCIBrowseListPresentationMap.SCListItemThumbnailsPresentationType getItemThumbnailsPresentationTypeForDataSource(SCIBrowseDataSource pSource) {
    // Same positional cast: 1 becomes THUMBNAILS_PRESENTATION_ARTWORK and 3 becomes
    // THUMBNAILS_PRESENTATION_PLATFORM.
    return (SCIBrowseListPresentationMap.SCListItemThumbnailsPresentationType)sclibPINVOKE.SCIBrowseListPresentationMap_getItemThumbnailsPresentationTypeForDataSource(swigCPtr, SCIBrowseDataSource.getCPtr(pSource));
  }

  public enum SCListItemThumbnailsPresentationType {
    THUMBNAILS_PRESENTATION_NONE,
    THUMBNAILS_PRESENTATION_ARTWORK,
    THUMBNAILS_PRESENTATION_ORDINAL,
    THUMBNAILS_PRESENTATION_PLATFORM
  }

  public enum SCListPresentationType {
    PRESENTATION_LIST,
    PRESENTATION_MEDIUM_LIST,
    PRESENTATION_GRID,
    PRESENTATION_HERO,
    PRESENTATION_EDITORIAL,
    PRESENTATION_HERO_EDITORIAL,
    PRESENTATION_BRAND,
    PRESENTATION_TABLE,
    PRESENTATION_SWIMLANES,
    PRESENTATION_PLATFORM
  }

  public enum SCPresentationTheme {
    LIGHT,
    DARK
  }

}

}
