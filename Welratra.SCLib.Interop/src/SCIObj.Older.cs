/*
 * Base for the native wrappers. It holds the base-level pointer and records whether the wrapper
 * owns the native object; if it does, it registers the object with NativeObjectManager along with
 * a destructor delegate. Dispose releases an owned object at once, while the finalizer only marks
 * it to be freed. queryInterface asks the native object for another interface and wraps the
 * result.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIObj : NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SCIObj(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIObj)) {
  }
  internal SCIObj(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cMemoryOwn)
      NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
  }

  internal static HandleRef getCPtr(SCIObj obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  public void Dispose() {
    // Clearing ownership and zeroing the handle make any later Dispose or finalizer call do
    // nothing, so the object is released only once.
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        swigCMemOwn = false;
        NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SCIObj() {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed() {
  lock(this) {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        swigCMemOwn = false;
        NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }
  }

  public virtual SCIObj queryInterface(string sIfcID) {
    IntPtr cPtr = sclibPINVOKE.SCIObj_queryInterface(swigCPtr, sIfcID);
    // A pending native error is rethrown before any wrapper is built. The interface ID then
    // selects the wrapper type.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    SCIObj ret = (cPtr == IntPtr.Zero) ? null : sclibPINVOKE.instantiateWrapperObjForCPtrOfType(cPtr, sIfcID);
    return ret;
  }
}

}
