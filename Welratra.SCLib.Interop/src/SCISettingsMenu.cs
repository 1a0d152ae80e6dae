/*
 * Wraps a native settings menu. Static accessors return the root menu, the debug menu, or a menu
 * addressed by a URL object or a URL string. Each menu exposes a title, a style, optional save,
 * cancel and authorization actions, and sections counted by getSectionCount and fetched one at a
 * time with getSectionAt. A caller reports a user's choice back through didSelectItem and follows
 * changes by attaching an event sink with subscribe.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISettingsMenu : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Uses delete_SCISettingsMenu as the default destructor delegate for owned pointers.
  /// </summary>
  internal SCISettingsMenu(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISettingsMenu)) {
  }

  /// <summary>
  /// The base class gets the upcast pointer and swigCPtr keeps the original, which is the one
  /// passed to every SCISettingsMenu_* call.
  /// </summary>
  internal SCISettingsMenu(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISettingsMenu_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISettingsMenu obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISettingsMenu() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// STYLE_DEFAULT is 0 through STYLE_FLYOUT at 3. getStyle casts the native integer with no range
  /// check.
  /// </summary>
  public enum Style {
    STYLE_DEFAULT,
    STYLE_MODAL_EDIT,
    STYLE_BROWSE,
    STYLE_FLYOUT
  }

  public static SCISettingsMenu getRootMenu() {
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenu_getRootMenu();
    // A zero pointer gives null. Every call creates a new owning wrapper, so results from two
    // calls are never the same reference.
    return (cPtr == IntPtr.Zero) ? null : new SCISettingsMenu(cPtr, true);
  }

  public static SCISettingsMenu getDebugMenu() {
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenu_getDebugMenu();
    return (cPtr == IntPtr.Zero) ? null : new SCISettingsMenu(cPtr, true);
  }

  public static SCISettingsMenu getMenu(SWIGTYPE_p_SCUrl url) {
    // The URL travels as an opaque pointer type. A null url becomes a zero handle.
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenu_getMenu(SWIGTYPE_p_SCUrl.getCPtr(url));
    SCISettingsMenu ret = (cPtr == IntPtr.Zero) ? null : new SCISettingsMenu(cPtr, true);
    // Rethrows a native pending exception after the wrapper is built. The unreachable wrapper is
    // then left to its finalizer.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SCISettingsMenu getMenuWithString(string url) {
    // The string form of getMenu follows the same null and pending-exception handling.
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenu_getMenuWithString(url);
    SCISettingsMenu ret = (cPtr == IntPtr.Zero) ? null : new SCISettingsMenu(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_SCUrl getUrl() {
    // Unlike the nullable getters, this has no zero-pointer check and always returns an owning
    // wrapper.
    return new SWIGTYPE_p_SCUrl(sclibPINVOKE.SCISettingsMenu_getUrl(swigCPtr), true);
  }

  public virtual string getUrlAsString() {
    return sclibPINVOKE.SCISettingsMenu_getUrlAsString(swigCPtr);
  }

  public virtual string getTitle() {
    return sclibPINVOKE.SCISettingsMenu_getTitle(swigCPtr);
  }

  public virtual SCISettingsMenu.Style getStyle() {
    return (SCISettingsMenu.Style)sclibPINVOKE.SCISettingsMenu_getStyle(swigCPtr);
  }

  public virtual SCIActionDescriptor getSaveAction() {
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenu_getSaveAction(swigCPtr);
    // May return null when the native side supplies no save action. The same holds for the cancel
    // and authorization actions.
    return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
  }

  public virtual SCIActionDescriptor getCancelAction() {
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenu_getCancelAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
  }

  public virtual uint getSectionCount() {
    return sclibPINVOKE.SCISettingsMenu_getSectionCount(swigCPtr);
  }

  public virtual SCISettingsSection getSectionAt(uint index) {
    // Returns null for a zero native pointer. Otherwise it returns a fresh owning
    // SCISettingsSection on every call.
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenu_getSectionAt(swigCPtr, index);
    return (cPtr == IntPtr.Zero) ? null : new SCISettingsSection(cPtr, true);
  }

  public virtual bool isFirstSectionPinned() {
    return sclibPINVOKE.SCISettingsMenu_isFirstSectionPinned(swigCPtr);
  }

  public virtual bool isLoading() {
    return sclibPINVOKE.SCISettingsMenu_isLoading(swigCPtr);
  }

  public virtual bool isInvalid() {
    return sclibPINVOKE.SCISettingsMenu_isInvalid(swigCPtr);
  }

  public virtual bool shouldAnimateWhenReloading() {
    return sclibPINVOKE.SCISettingsMenu_shouldAnimateWhenReloading(swigCPtr);
  }

  public virtual void didSelectItem(SCISettingsMenuItem item) {
    // A null item is sent as a zero handle through getCPtr.
    sclibPINVOKE.SCISettingsMenu_didSelectItem(swigCPtr, SCISettingsMenuItem.getCPtr(item));
  }

  public virtual SCIActionDescriptor getRequestAuthorizationAction() {
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenu_getRequestAuthorizationAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
  }

  public virtual bool canSave() {
    return sclibPINVOKE.SCISettingsMenu_canSave(swigCPtr);
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCISettingsMenu_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCISettingsMenu_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
