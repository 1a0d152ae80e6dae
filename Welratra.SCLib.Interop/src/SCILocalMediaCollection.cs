/*
 * Wraps a native media collection whose count, indexed items, node type, presentation types and
 * powerscroll string are each read through one native call on swigCPtr. Items come back as new
 * SCILocalMusicBrowseItemInfo wrappers, and a listener can be registered with the native side. The
 * methods are virtual, so SCILocalMediaCollectionSwigBase can send native requests to managed
 * overrides.
 */
namespace Welratra.SCLib.Interop
{

using System;
using System.Runtime.InteropServices;

public class SCILocalMediaCollection : SCIObj {
  private HandleRef swigCPtr;

  internal SCILocalMediaCollection(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCILocalMediaCollection)) {
  }

  internal SCILocalMediaCollection(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILocalMediaCollection_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer instead of the
  /// call failing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(SCILocalMediaCollection obj) {
    if (obj != null) {
        return obj.swigCPtr;
    }
    else {
        return new HandleRef(null, IntPtr.Zero);
    }
  }

  public override IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  ~SCILocalMediaCollection() 
  {
        MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed(){
    base.MarkObjectToBeFreed();
  }

  public virtual uint getCount() {
    return sclibPINVOKE.SCILocalMediaCollection_getCount(swigCPtr);
  }

  /// <summary>
  /// Each call builds a fresh wrapper created with ownership set, so that wrapper's own cleanup
  /// releases its native item; a zero pointer from native code becomes null.
  /// </summary>
  public virtual SCILocalMusicBrowseItemInfo getItemAt(uint ix) {
    IntPtr cPtr = sclibPINVOKE.SCILocalMediaCollection_getItemAt(swigCPtr, ix);
    SCILocalMusicBrowseItemInfo ret = (cPtr == IntPtr.Zero) ? null : new SCILocalMusicBrowseItemInfo(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Values are fixed explicitly because getAllNodeType casts the native integer straight to this
  /// enum.
  /// </summary>
  public enum AllNodeType {
    LMBI_ALL_NODE_NONE = 0x0,
    LMBI_ALL_NODE_ALL_TRACKS = 0x1,
    LMBI_ALL_NODE_COMPLETE_ALBUM = 0x2,
    LMBI_ALL_NODE_PUSHABLE_ALL = 0x3
  }

  public virtual AllNodeType getAllNodeType() {
    // The cast does no range check, so an integer outside 0 to 3 yields an unnamed AllNodeType
    // value.
    return (AllNodeType)sclibPINVOKE.SCILocalMediaCollection_getAllNodeType(swigCPtr);
  }

  public virtual void registerMediaCollectionListener(SCILocalMediaCollectionListener listener) {
    sclibPINVOKE.SCILocalMediaCollection_registerMediaCollectionListener(swigCPtr, SCILocalMediaCollectionListener.getCPtr(listener));
  }

  public virtual SCIBrowseListPresentationMap.SCListPresentationType getPresentationType() {
    return (Welratra.SCLib.Interop.SCIBrowseListPresentationMap.SCListPresentationType)sclibPINVOKE.SCILocalMediaCollection_getPresentationType(swigCPtr);
  }

  public virtual SCIBrowseListPresentationMap.SCListItemThumbnailsPresentationType getItemThumbnailsPresentationType() {
    return (Welratra.SCLib.Interop.SCIBrowseListPresentationMap.SCListItemThumbnailsPresentationType)sclibPINVOKE.SCILocalMediaCollection_getItemThumbnailsPresentationType(swigCPtr);
  }

  public virtual string getPowerscrollCSV() {
    return sclibPINVOKE.SCILocalMediaCollection_getPowerscrollCSV(swigCPtr);
  }

}

}
