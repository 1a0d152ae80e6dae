/*
 * Wraps a native settings property whose value is a string, giving its current value and an
 * optional validator object.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIStringSettingsProperty : SCISettingsProperty {
  private HandleRef swigCPtr;

  internal SCIStringSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStringSettingsProperty)) {
  }

  internal SCIStringSettingsProperty(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStringSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate)
  {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIStringSettingsProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SCIStringSettingsProperty() {
    MarkObjectToBeFreed();
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }


  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }


  public virtual string getValue() {
    string ret = sclibPINVOKE.SCIStringSettingsProperty_getValue(swigCPtr);
    return ret;
  }

  public virtual SCIStringInput getValidator() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCIStringSettingsProperty_getValidator(swigCPtr);
    // Each call builds a new wrapper that owns the returned pointer, so two calls give two
    // distinct managed objects. A zero pointer gives null.
    SCIStringInput ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
    return ret;
  }

}

}
