/*
 * Wraps a native settings property whose value is a time, exposing it both as an SCITime object
 * and as a preformatted string. Each getValue call builds a new SCITime wrapper flagged as owning
 * the returned pointer, or returns null when native code returns a zero pointer.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCITimeSettingsProperty : SCISettingsProperty {
  private HandleRef swigCPtr;

  internal SCITimeSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCITimeSettingsProperty)) {
  }

  internal SCITimeSettingsProperty(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITimeSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCITimeSettingsProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCITimeSettingsProperty() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCITime getValue() {
    IntPtr cPtr = sclibPINVOKE.SCITimeSettingsProperty_getValue(swigCPtr);
    SCITime ret = (cPtr == IntPtr.Zero) ? null : new SCITime(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The string comes straight from native code, so the formatting is decided there and not in
  /// managed code.
  /// </summary>
  public virtual string getFormattedValue() {
    string ret = sclibPINVOKE.SCITimeSettingsProperty_getFormattedValue(swigCPtr);
    return ret;
  }

}

}
