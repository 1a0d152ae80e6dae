/*
 * Wraps a native browse data source as a managed object and forwards each call through
 * sclibPINVOKE with the stored native handle. The base class receives the upcast pointer, while
 * swigCPtr keeps this type's own pointer, which every method here passes on. Calls that return
 * native objects wrap them in new managed wrappers marked as owning their memory, or return null
 * when the native side gives back a zero pointer.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIBrowseDataSource : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Hands the native delete function for this type to the base as the destructor.
  /// </summary>
  internal SCIBrowseDataSource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIBrowseDataSource) {}
  /// <summary>
  /// The base gets the pointer after it passes through SCIBrowseDataSource_SWIGUpcast, while
  /// swigCPtr keeps the unconverted one. HandleRef keeps this wrapper from being collected while a
  /// native call that uses the pointer is still running.
  /// </summary>
  internal SCIBrowseDataSource(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBrowseDataSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
  /// managed side throwing.
  /// </summary>
  internal new static HandleRef getCPtr(SCIBrowseDataSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer only calls MarkObjectToBeFreed, and the override here just defers to the base
  /// version.
  /// </summary>
  ~SCIBrowseDataSource() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIBrowseDataSource_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIBrowseDataSource_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual string getSCUri() {
    string ret = sclibPINVOKE.SCIBrowseDataSource_getSCUri(swigCPtr);
    return ret;
  }

  public virtual uint getNumItems() {
    uint ret = sclibPINVOKE.SCIBrowseDataSource_getNumItems(swigCPtr);
    return ret;
  }

  public virtual bool isValid() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isValid(swigCPtr);
    return ret;
  }

  public virtual bool isLastItemBrowseResultFailure() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isLastItemBrowseResultFailure(swigCPtr);
    return ret;
  }

  public virtual ushort getLastBrowseResult() {
    ushort ret = sclibPINVOKE.SCIBrowseDataSource_getLastBrowseResult(swigCPtr);
    return ret;
  }

  public virtual string getLastErrorMessage() {
    string ret = sclibPINVOKE.SCIBrowseDataSource_getLastErrorMessage(swigCPtr);
    return ret;
  }

  public virtual bool isLastErrorPermanent() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isLastErrorPermanent(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each call builds a new wrapper that owns the returned native item (cMemoryOwn is true). Two
  /// calls with the same index therefore give two separate managed objects, and a zero pointer
  /// gives null.
  /// </summary>
  public virtual SCIBrowseItem getItemAtIndex(uint lIndex) {
    IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getItemAtIndex(swigCPtr, lIndex);
    SCIBrowseItem ret = (cPtr == IntPtr.Zero) ? null : new SCIBrowseItem(cPtr, true);
    return ret;
  }

  public virtual SCIEnumerator getActions() {
    IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getActions(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  /// <summary>
  /// A null filter reaches native code as a zero pointer through SCIActionFilter.getCPtr.
  /// </summary>
  public virtual SCIEnumerator getFilteredActions(SCIActionFilter filter) {
    IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getFilteredActions(swigCPtr, SCIActionFilter.getCPtr(filter));
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual SCIEnumerator getActionsOnSelectedItems() {
    IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getActionsOnSelectedItems(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual SCIStringArray getSupportedActionCategories() {
    IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getSupportedActionCategories(swigCPtr);
    SCIStringArray ret = (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    return ret;
  }

  public virtual SCISelectionManager getSelectionManager() {
    IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getSelectionManager(swigCPtr);
    SCISelectionManager ret = (cPtr == IntPtr.Zero) ? null : new SCISelectionManager(cPtr, true);
    return ret;
  }

}

}
