/*
 * Wraps a native string settings property, giving its current value and a SCIStringInput
 * validator, each through a single native call on swigCPtr.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIStringSettingsProperty : SCISettingsProperty {
  private HandleRef swigCPtr;

  internal SCIStringSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStringSettingsProperty)) {
  }

  internal SCIStringSettingsProperty(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStringSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native code receives a null pointer instead of
  /// managed code hitting a null reference.
  /// </summary>
  internal static HandleRef getCPtr(SCIStringSettingsProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIStringSettingsProperty() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getValue() {
    string ret = sclibPINVOKE.SCIStringSettingsProperty_getValue(swigCPtr);
    return ret;
  }

  public virtual SCIStringInput getValidator() {
    IntPtr cPtr = sclibPINVOKE.SCIStringSettingsProperty_getValidator(swigCPtr);
    // A zero native pointer yields null. Otherwise a new SCIStringInput is built with cMemoryOwn
    // true on every call.
    SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
    return ret;
  }

}

}
