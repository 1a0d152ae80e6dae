/*
 * Wraps a native settings property, derived from SCISettingsProperty, whose value is a date and
 * time. getValue returns the value as a new owning SCISystemTime, or null when the native side
 * returns no object. getFormattedValue returns the same value as a string formatted on the native
 * side.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIDateTimeSettingsProperty : SCISettingsProperty {
  private HandleRef swigCPtr;

  internal SCIDateTimeSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn,  new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIDateTimeSettingsProperty)) {
  }

  /// <summary>
  /// The base receives the pointer converted by SCIDateTimeSettingsProperty_SWIGUpcast, while
  /// swigCPtr keeps the original for this class's own calls.
  /// </summary>
  internal SCIDateTimeSettingsProperty(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDateTimeSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDateTimeSettingsProperty obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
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
    // Each call builds a fresh wrapper that owns its native time, so repeated calls give callers
    // distinct objects.
    SCISystemTime ret = (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
    return ret;
  }

  public virtual string getFormattedValue() {
    string ret = sclibPINVOKE.SCIDateTimeSettingsProperty_getFormattedValue(swigCPtr);
    return ret;
  }

}

}
