/*
 * Wraps a native settings property with read-only accessors for its value, resource ID, predefined
 * values, whether a predefined value is required, a validator, and prompt, footer and
 * accessibility text. Each accessor forwards to one sclibPINVOKE call using swigCPtr, the original
 * pointer, while the base class receives the upcast pointer.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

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

  /// <summary>
  /// The finalizer only calls MarkObjectToBeFreed, whose override here defers entirely to the base.
  /// </summary>
  ~SCIStringFromListSettingsProperty() {
      MarkObjectToBeFreed();
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
  }

  public virtual string getValue() {
    return sclibPINVOKE.SCIStringFromListSettingsProperty_getValue(swigCPtr);
  }

  public virtual string getResourceID() {
    return sclibPINVOKE.SCIStringFromListSettingsProperty_getResourceID(swigCPtr);
  }

  public virtual SCIEnumerator getPredefinedValues() {
    IntPtr cPtr = sclibPINVOKE.SCIStringFromListSettingsProperty_getPredefinedValues(swigCPtr);
    // A zero pointer yields null; a non-zero one becomes an SCIEnumerator created with the
    // ownership flag true.
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual bool predefinedValueRequired() {
    return sclibPINVOKE.SCIStringFromListSettingsProperty_predefinedValueRequired(swigCPtr);
  }

  public virtual SCIStringInput getValidator() {
    IntPtr cPtr = sclibPINVOKE.SCIStringFromListSettingsProperty_getValidator(swigCPtr);
    // Same pattern as getPredefinedValues: a zero native pointer returns null, otherwise a new
    // SCIStringInput wrapper flagged as owning is built on each call.
    return (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
  }

  public virtual string getPrompt() {
    return sclibPINVOKE.SCIStringFromListSettingsProperty_getPrompt(swigCPtr);
  }

  public virtual string getFooter() {
    return sclibPINVOKE.SCIStringFromListSettingsProperty_getFooter(swigCPtr);
  }

  public virtual string getValueAccessibilityText() {
    return sclibPINVOKE.SCIStringFromListSettingsProperty_getValueAccessibilityText(swigCPtr);
  }
}

}
