/*
 * Wraps a native settings property whose string value may come from a list. It exposes the current
 * value, a resource ID, an enumerator of predefined values, whether a predefined value is
 * required, and a string validator. An object returned by native code is wrapped with cMemoryOwn
 * true, or comes back as null when the native pointer is zero.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIStringFromListSettingsProperty : SCISettingsProperty {
  private HandleRef swigCPtr;

  internal SCIStringFromListSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStringFromListSettingsProperty)) {
  }

  internal SCIStringFromListSettingsProperty(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStringFromListSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIStringFromListSettingsProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIStringFromListSettingsProperty() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getValue() {
    string ret = sclibPINVOKE.SCIStringFromListSettingsProperty_getValue(swigCPtr);
    return ret;
  }

  public virtual string getResourceID() {
    string ret = sclibPINVOKE.SCIStringFromListSettingsProperty_getResourceID(swigCPtr);
    return ret;
  }

  public virtual SCIEnumerator getPredefinedValues() {
    IntPtr cPtr = sclibPINVOKE.SCIStringFromListSettingsProperty_getPredefinedValues(swigCPtr);
    // When native code returns no list, the result is null rather than an empty enumerator, so
    // callers must check for null.
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual bool predefinedValueRequired() {
    bool ret = sclibPINVOKE.SCIStringFromListSettingsProperty_predefinedValueRequired(swigCPtr);
    return ret;
  }

  public virtual SCIStringInput getValidator() {
    IntPtr cPtr = sclibPINVOKE.SCIStringFromListSettingsProperty_getValidator(swigCPtr);
    // The same zero-to-null rule applies here. Each call creates a separate SCIStringInput
    // wrapper, so two calls give two distinct managed objects.
    SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
    return ret;
  }

}

}
