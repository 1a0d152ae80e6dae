/*
 * Wraps a native settings property whose value is a time, extending SCISettingsProperty rather
 * than SCIObj directly. getValue hands back a new owning SCITime, or null for a zero pointer.
 * getFormattedValue returns the value as a string produced in native code.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCITimeSettingsProperty : SCISettingsProperty {
  private HandleRef swigCPtr;

  internal SCITimeSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCITimeSettingsProperty)) {
  }

  /// <summary>
  /// The upcast pointer goes to SCISettingsProperty, while swigCPtr keeps cPtr for the two calls
  /// below.
  /// </summary>
  internal SCITimeSettingsProperty(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITimeSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCITimeSettingsProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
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
    return (cPtr == IntPtr.Zero) ? null : new SCITime(cPtr, true);
  }

  public virtual string getFormattedValue() {
    string ret = sclibPINVOKE.SCITimeSettingsProperty_getFormattedValue(swigCPtr);
    return ret;
  }

}

}
