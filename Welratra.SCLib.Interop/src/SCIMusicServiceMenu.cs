/*
 * Wraps a native menu of music services that has search text and filter selection, using the same
 * pointer and ownership scheme as the other SCIObj wrappers. A menu is made by
 * createForCurrentCatalog. Its entries are read by index up to size(), and each one comes back as
 * a new owning SCIMusicServiceMenuItem. Setters forward the new search text or filter index to the
 * native menu, and subscribed event sinks are the channel for its events.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIMusicServiceMenu : SCIObj {
  private HandleRef swigCPtr;

  internal SCIMusicServiceMenu(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIMusicServiceMenu)) {
  }

  internal SCIMusicServiceMenu(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMusicServiceMenu_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMusicServiceMenu obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIMusicServiceMenu() {
      MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// This static property is backed by native code: both reading and writing go straight to the
  /// native side, so one value is shared by all menus.
  /// </summary>
  public static uint INDEX_NOT_FOUND {
    set {
      sclibPINVOKE.SCIMusicServiceMenu_INDEX_NOT_FOUND_set(value);
    } 
    get {
      return sclibPINVOKE.SCIMusicServiceMenu_INDEX_NOT_FOUND_get();
    } 
  }

  public static SCIMusicServiceMenu createForCurrentCatalog() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceMenu_createForCurrentCatalog();
    // Returns null when native code gives a zero pointer. Unlike setSearchText, this method does
    // not check for a pending native exception.
    return (cPtr == IntPtr.Zero) ? null : new SCIMusicServiceMenu(cPtr, true);
  }

  public virtual string getTitle() {
    return sclibPINVOKE.SCIMusicServiceMenu_getTitle(swigCPtr);
  }

  public virtual uint size() {
    return sclibPINVOKE.SCIMusicServiceMenu_size(swigCPtr);
  }

  public virtual SCIMusicServiceMenuItem getItemAt(uint index) {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceMenu_getItemAt(swigCPtr, index);
    // Indices run from 0 to size() - 1; for a menu of size 4, getItemAt(3) is the last entry. Each
    // call builds a new owning wrapper, or returns null on a zero pointer.
    return (cPtr == IntPtr.Zero) ? null : new SCIMusicServiceMenuItem(cPtr, true);
  }

  public virtual string getSearchPlaceholder() {
    return sclibPINVOKE.SCIMusicServiceMenu_getSearchPlaceholder(swigCPtr);
  }

  public virtual string getSearchText() {
    return sclibPINVOKE.SCIMusicServiceMenu_getSearchText(swigCPtr);
  }

  public virtual void setSearchText(string text) {
    sclibPINVOKE.SCIMusicServiceMenu_setSearchText(swigCPtr, text);
    // A native error raised during the call is rethrown here as a .NET exception.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual SCIStringArray getFilterLabels() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceMenu_getFilterLabels(swigCPtr);
    // The array wrapper is created as owning (true), so its native memory is released through the
    // destructor path of the wrapper.
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual uint getSelectedFilterIndex() {
    return sclibPINVOKE.SCIMusicServiceMenu_getSelectedFilterIndex(swigCPtr);
  }

  public virtual void setSelectedFilterIndex(uint index) {
    sclibPINVOKE.SCIMusicServiceMenu_setSelectedFilterIndex(swigCPtr, index);
  }

  public virtual SCIActionDescriptor getFilterLearnMoreAction() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceMenu_getFilterLearnMoreAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // A null sink is sent as a zero pointer.
    sclibPINVOKE.SCIMusicServiceMenu_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIMusicServiceMenu_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }
}
}
