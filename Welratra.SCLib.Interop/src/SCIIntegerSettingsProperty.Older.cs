/*
 * Exposes a native integer setting as a read-only managed view of its current value and its lower
 * and upper bounds. Each getter asks the native object on every call, and nothing is cached on the
 * managed side.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;




public class SCIIntegerSettingsProperty : SCISettingsProperty {
  /// <summary>
  /// Pointer as this type, kept beside the base class's upcast pointer; HandleRef keeps this
  /// wrapper reachable until each native call returns.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIIntegerSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIIntegerSettingsProperty)) {
  }

  internal SCIIntegerSettingsProperty(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIIntegerSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIIntegerSettingsProperty obj) {
    // A null wrapper becomes a zero native pointer instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	return swigCPtr.Handle;
  }

  ~SCIIntegerSettingsProperty() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual int getValue() {
    int ret = sclibPINVOKE.SCIIntegerSettingsProperty_getValue(swigCPtr);
    return ret;
  }

  public virtual int getMinValue() {
    int ret = sclibPINVOKE.SCIIntegerSettingsProperty_getMinValue(swigCPtr);
    return ret;
  }

  public virtual int getMaxValue() {
    int ret = sclibPINVOKE.SCIIntegerSettingsProperty_getMaxValue(swigCPtr);
    return ret;
  }
}

}
