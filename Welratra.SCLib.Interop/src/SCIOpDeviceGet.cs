/*
 * Wraps a native device-get operation with the same two results as the delete and post wrappers: a
 * boolean from getResult and a property bag from getProperties. Both are read from the native
 * object on each call.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpDeviceGet : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpDeviceGet(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpDeviceGet)) {
  }

  internal SCIOpDeviceGet(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpDeviceGet_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static new HandleRef getCPtr(SCIOpDeviceGet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpDeviceGet() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool getResult() {
    bool ret = sclibPINVOKE.SCIOpDeviceGet_getResult(swigCPtr);
    return ret;
  }

  public virtual SCIPropertyBag getProperties() {
    IntPtr cPtr = sclibPINVOKE.SCIOpDeviceGet_getProperties(swigCPtr);
    // Each non-zero pointer is wrapped in a fresh SCIPropertyBag passed true for memory ownership;
    // zero maps to null.
    SCIPropertyBag ret = (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    return ret;
  }

}

}
