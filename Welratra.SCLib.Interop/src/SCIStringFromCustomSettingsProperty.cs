/*
 * Wraps a native settings property, reading its current string value, resource ID and an
 * enumerator of predefined values through sclibPINVOKE with the handle kept in swigCPtr.
 * Construction passes an upcast pointer to SCISettingsProperty, while swigCPtr keeps the original
 * pointer for the calls made here.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIStringFromCustomSettingsProperty : SCISettingsProperty {
  private HandleRef swigCPtr;

  internal SCIStringFromCustomSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStringFromCustomSettingsProperty)) {
  }

  internal SCIStringFromCustomSettingsProperty(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStringFromCustomSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIStringFromCustomSettingsProperty obj) {
    // Null maps to a zero handle so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SCIStringFromCustomSettingsProperty() {
      MarkObjectToBeFreed();
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
  }

  public virtual string getValue() {
    return sclibPINVOKE.SCIStringFromCustomSettingsProperty_getValue(swigCPtr);
  }

  public virtual string getResourceID() {
    return sclibPINVOKE.SCIStringFromCustomSettingsProperty_getResourceID(swigCPtr);
  }

  public virtual SCIEnumerator getPredefinedValues() {
    IntPtr cPtr = sclibPINVOKE.SCIStringFromCustomSettingsProperty_getPredefinedValues(swigCPtr);
    // A zero native pointer becomes null; otherwise a new SCIEnumerator is created on each call
    // with its ownership flag set to true.
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }
}

}
