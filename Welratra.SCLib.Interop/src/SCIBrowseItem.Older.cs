/*
 * Wraps a native browse item and forwards title, album art, action and data-availability queries
 * through sclibPINVOKE with the stored handle. Like other wrappers, the base receives the upcast
 * pointer and swigCPtr keeps the item's own pointer. Returned enumerators are wrapped as owning
 * objects, or null when the native side gives back a zero pointer.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIBrowseItem : SCIObj {
  private HandleRef swigCPtr;

  internal SCIBrowseItem(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIBrowseItem) {}
  /// <summary>
  /// The base takes the pointer after it passes through SCIBrowseItem_SWIGUpcast, while swigCPtr
  /// holds the original one that this class's calls use.
  /// </summary>
  internal SCIBrowseItem(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBrowseItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null item becomes a zero handle, so it reaches native code as a null pointer.
  /// </summary>
  internal new static HandleRef getCPtr(SCIBrowseItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBrowseItem() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Declaration order sets the values, from ART_URL = 0 through ART_NONE = 6. getAlbumArtType
  /// casts the native integer directly, so reordering or inserting members would change how native
  /// values are read.
  /// </summary>
  public enum SCAlbumArtType  {
    ART_URL,
    ART_VIRTUAL_URL,
    ART_LOGO,
    ART_LOCAL,
    ART_TRACKNUM,
    ART_RESTRICTED,
    ART_NONE
  }

  /// <summary>
  /// The flag is passed unchanged to native code alongside the sink pointer.
  /// </summary>
  public virtual void subscribe(SCIEventSink pEventSink, bool bNotifyIfDataAlreadyAvailable) {
    sclibPINVOKE.SCIBrowseItem_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink), bNotifyIfDataAlreadyAvailable);
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIBrowseItem_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual string getSCUri() {
    string ret = sclibPINVOKE.SCIBrowseItem_getSCUri(swigCPtr);
    return ret;
  }

  public virtual bool canPush() {
    bool ret = sclibPINVOKE.SCIBrowseItem_canPush(swigCPtr);
    return ret;
  }

  public virtual bool canActOn() {
    bool ret = sclibPINVOKE.SCIBrowseItem_canActOn(swigCPtr);
    return ret;
  }

  public virtual SCIEnumerator getActions() {
    IntPtr cPtr = sclibPINVOKE.SCIBrowseItem_getActions(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  /// <summary>
  /// A null filter is sent as a zero pointer through SCIActionFilter.getCPtr.
  /// </summary>
  public virtual SCIEnumerator getFilteredActions(SCIActionFilter filter) {
    IntPtr cPtr = sclibPINVOKE.SCIBrowseItem_getFilteredActions(swigCPtr, SCIActionFilter.getCPtr(filter));
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual string getPrimaryTitle() {
    string ret = sclibPINVOKE.SCIBrowseItem_getPrimaryTitle(swigCPtr);
    return ret;
  }

  public virtual string getPrimaryAdornedTitle() {
    string ret = sclibPINVOKE.SCIBrowseItem_getPrimaryAdornedTitle(swigCPtr);
    return ret;
  }

  public virtual bool isSecondaryTitleValid() {
    bool ret = sclibPINVOKE.SCIBrowseItem_isSecondaryTitleValid(swigCPtr);
    return ret;
  }

  public virtual string getSecondaryTitle() {
    string ret = sclibPINVOKE.SCIBrowseItem_getSecondaryTitle(swigCPtr);
    return ret;
  }

  public virtual string getAlbumArtURL() {
    string ret = sclibPINVOKE.SCIBrowseItem_getAlbumArtURL(swigCPtr);
    return ret;
  }

  public virtual SCAlbumArtType getAlbumArtType() {
    // The cast does not check its range, so a native value outside 0 to 6 becomes an unnamed
    // SCAlbumArtType value instead of raising an error.
    SCAlbumArtType ret = (SCAlbumArtType)sclibPINVOKE.SCIBrowseItem_getAlbumArtType(swigCPtr);
    return ret;
  }

  public virtual bool isParentOfSearch() {
    bool ret = sclibPINVOKE.SCIBrowseItem_isParentOfSearch(swigCPtr);
    return ret;
  }

  public virtual bool isDataAvailable() {
    bool ret = sclibPINVOKE.SCIBrowseItem_isDataAvailable(swigCPtr);
    return ret;
  }

}

}
