/*
 * Wraps a native settings property that holds a date and time, exposing it both as a system-time
 * object and as a formatted string.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIDateTimeSettingsProperty : SCISettingsProperty {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and the default native delete entry point.
  /// </summary>
  internal SCIDateTimeSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : base(sclibPINVOKE.SCIDateTimeSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIDateTimeSettingsProperty)) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal SCIDateTimeSettingsProperty(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDateTimeSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDateTimeSettingsProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  ~SCIDateTimeSettingsProperty() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
  }

  public virtual SCISystemTime getValue() {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeSettingsProperty_getValue(swigCPtr);
    // A zero pointer gives null; otherwise the new SCISystemTime wrapper is created as owner of
    // the native value.
    SCISystemTime ret = (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
    return ret;
  }

  public virtual string getFormattedValue() {
    // The string is whatever the native formatting produces; no conversion happens here.
    string ret = sclibPINVOKE.SCIDateTimeSettingsProperty_getFormattedValue(swigCPtr);
    return ret;
  }
}

}
