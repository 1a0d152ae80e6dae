/*
 * Wraps a native data source for an info-view header and exposes its items, validity and album art
 * through sclibPINVOKE calls on swigCPtr. getItemAtIndex returns each item as a new
 * SCIInfoViewHeaderItem that owns its native pointer. Event sinks can be attached and detached,
 * and native release is handed to the SCIObj base through the destructor delegate and the
 * finalizer.
 */
#pragma warning disable 1591

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIInfoViewHeaderDataSource : SCIObj {
  private HandleRef swigCPtr;

  internal SCIInfoViewHeaderDataSource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIInfoViewHeaderDataSource)) {
  }
  /// <summary>
  /// The base gets the upcast pointer and the destructor delegate, while this class keeps the
  /// original pointer in swigCPtr for its own calls.
  /// </summary>
  internal SCIInfoViewHeaderDataSource(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInfoViewHeaderDataSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInfoViewHeaderDataSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  ~SCIInfoViewHeaderDataSource() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIInfoViewHeaderDataSource_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIInfoViewHeaderDataSource_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual uint getNumItems() {
    uint ret = sclibPINVOKE.SCIInfoViewHeaderDataSource_getNumItems(swigCPtr);
    return ret;
  }

  public virtual bool isValid() {
    bool ret = sclibPINVOKE.SCIInfoViewHeaderDataSource_isValid(swigCPtr);
    return ret;
  }

  public virtual SCIInfoViewHeaderItem getItemAtIndex(uint lIndex) {
    IntPtr cPtr = sclibPINVOKE.SCIInfoViewHeaderDataSource_getItemAtIndex(swigCPtr, lIndex);
    // A zero pointer from native code yields null; otherwise the new item wrapper owns the native
    // object and releases it through its own delegate.
    SCIInfoViewHeaderItem ret = (cPtr == IntPtr.Zero) ? null : new SCIInfoViewHeaderItem(cPtr, true);
                                return ret;
  }

  public virtual string getAlbumArtURL() {
    string ret = sclibPINVOKE.SCIInfoViewHeaderDataSource_getAlbumArtURL(swigCPtr);
    return ret;
  }

  public virtual SCIBrowseItem.SCAlbumArtType getAlbumArtType() {
    // The native integer is cast straight to the enum, so a value with no named member still comes
    // back as its raw number.
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIInfoViewHeaderDataSource_getAlbumArtType(swigCPtr);
    return ret;
  }
}

}
