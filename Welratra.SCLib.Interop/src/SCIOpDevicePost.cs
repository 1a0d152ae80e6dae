/*
 * Wraps a native device-post operation, exposing a boolean result and the properties reported with
 * it as an SCIPropertyBag; every read is a native call through swigCPtr, and the property bag
 * wrapper is built only when the native side returns a non-zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpDevicePost : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpDevicePost(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpDevicePost)) {
  }

  internal SCIOpDevicePost(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpDevicePost_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static new HandleRef getCPtr(SCIOpDevicePost obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpDevicePost() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool getResult() {
    bool ret = sclibPINVOKE.SCIOpDevicePost_getResult(swigCPtr);
    return ret;
  }

  public virtual SCIPropertyBag getProperties() {
    IntPtr cPtr = sclibPINVOKE.SCIOpDevicePost_getProperties(swigCPtr);
    // Two calls return two distinct wrappers, both marked as owners, even if the native pointer is
    // the same.
    SCIPropertyBag ret = (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    return ret;
  }

}

}
