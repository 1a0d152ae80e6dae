/*
 * Adds a boolean getValue to the SCISettingsProperty wrapper, which already supplies the
 * property's id, name and interface id.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIBooleanSettingsProperty : SCISettingsProperty {
  /// <summary>
  /// This field keeps the SCIBooleanSettingsProperty-typed pointer; the base constructor gets
  /// SCIBooleanSettingsProperty_SWIGUpcast(cPtr) and converts it again for SCIObj.
  /// </summary>
  private new HandleRef swigCPtr;

  internal SCIBooleanSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBooleanSettingsProperty)) {
  }

  /// <summary>
  /// Subclasses can pass their own dtorDelegate here; the two-argument constructor supplies
  /// delete_SCIBooleanSettingsProperty.
  /// </summary>
  internal SCIBooleanSettingsProperty(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBooleanSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(SCIBooleanSettingsProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBooleanSettingsProperty() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool getValue() {
    bool ret = sclibPINVOKE.SCIBooleanSettingsProperty_getValue(swigCPtr);
    return ret;
  }

}

}
