/*
 * Wraps a native device-delete operation that exposes a boolean result and a property bag.
 * getProperties turns the returned native pointer into a new SCIPropertyBag wrapper, so the
 * managed side can read the properties as an object.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpDeviceDelete : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpDeviceDelete(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpDeviceDelete)) {
  }

  internal SCIOpDeviceDelete(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpDeviceDelete_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static new HandleRef getCPtr(SCIOpDeviceDelete obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpDeviceDelete() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool getResult() {
    bool ret = sclibPINVOKE.SCIOpDeviceDelete_getResult(swigCPtr);
    return ret;
  }

  public virtual SCIPropertyBag getProperties() {
    IntPtr cPtr = sclibPINVOKE.SCIOpDeviceDelete_getProperties(swigCPtr);
    // A zero pointer yields null; otherwise the new wrapper is created with ownership set to true,
    // so a caller should check for null and each call gives a separate wrapper.
    SCIPropertyBag ret = (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    return ret;
  }

}

}
