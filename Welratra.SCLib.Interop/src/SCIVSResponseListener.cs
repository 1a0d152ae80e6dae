/*
 * Wraps a native response listener so managed code can pass a result and a property bag to it
 * through sclibPINVOKE. Construction pairs the pointer with a destructor delegate held by the
 * base, and the finalizer marks the object to be freed.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIVSResponseListener : SCIObj {
  internal SCIVSResponseListener(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIVSResponseListener)) {
  }

  internal SCIVSResponseListener(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIVSResponseListener_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // The base receives the upcast pointer, while swigCPtr keeps the original one that getCPtr,
    // getNativeCPtr and setResult use.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIVSResponseListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIVSResponseListener() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void setResult(SCIVSResponseResult result, SCIPropertyBag pBag) {
    sclibPINVOKE.SCIVSResponseListener_setResult(swigCPtr, (int)result, SCIPropertyBag.getCPtr(pBag));
  }

  private HandleRef swigCPtr;
}

}
