/*
 * Wraps one section of a settings menu, as handed out by SCISettingsMenu.getSectionAt. It has a
 * read-only ID, UUID and style, plus entries counted by size and fetched with getItemAt.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISettingsSection : SCIObj {
  private HandleRef swigCPtr;

  internal SCISettingsSection(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISettingsSection)) {
  }

  /// <summary>
  /// Passes the upcast pointer to the base and keeps the original for the SCISettingsSection_*
  /// calls.
  /// </summary>
  internal SCISettingsSection(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISettingsSection_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISettingsSection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISettingsSection() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// STYLE_LIST is 0 and STYLE_SWIMLANE is 1, cast unchecked from the native integer.
  /// </summary>
  public enum Style {
    STYLE_LIST,
    STYLE_SWIMLANE
  }

  public virtual string getID() {
    return sclibPINVOKE.SCISettingsSection_getID(swigCPtr);
  }

  public virtual uint size() {
    // The count is an unsigned 32-bit integer, the same type getItemAt takes as its index.
    return sclibPINVOKE.SCISettingsSection_size(swigCPtr);
  }

  public virtual SCISettingsSection.Style getStyle() {
    return (SCISettingsSection.Style)sclibPINVOKE.SCISettingsSection_getStyle(swigCPtr);
  }

  public virtual SCISettingsMenuItem getItemAt(uint index) {
    // A zero pointer yields null. Otherwise every call builds a new owning SCISettingsMenuItem.
    IntPtr cPtr = sclibPINVOKE.SCISettingsSection_getItemAt(swigCPtr, index);
    return (cPtr == IntPtr.Zero) ? null : new SCISettingsMenuItem(cPtr, true);
  }

  public virtual string getUUID() {
    return sclibPINVOKE.SCISettingsSection_getUUID(swigCPtr);
  }

}

}
