/*
 * Wraps a native cursor over a collection. count, reset and moveNext forward straight to native
 * code. getCurrent takes an interface id string that picks which wrapper class the current item is
 * built as, so the caller decides the item's managed type.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIEnumerator : SCIObj {
  private HandleRef swigCPtr;

  internal SCIEnumerator(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIEnumerator)) {
  }

  internal SCIEnumerator(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIEnumerator_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIEnumerator() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual int count() {
    return sclibPINVOKE.SCIEnumerator_count(swigCPtr);
  }

  public virtual void reset() {
    sclibPINVOKE.SCIEnumerator_reset(swigCPtr);
  }

  public virtual bool moveNext() {
    return sclibPINVOKE.SCIEnumerator_moveNext(swigCPtr);
  }

  /// <summary>
  /// sIfcID is used twice: the native call receives it, and it also picks the wrapper type for the
  /// returned pointer.
  /// </summary>
  public virtual SCIObj getCurrent(string sIfcID) {
    IntPtr cPtr = sclibPINVOKE.SCIEnumerator_getCurrent(swigCPtr, sIfcID);
    // The item is wrapped in the wrapper class of sIfcID, which owns its pointer; a zero pointer gives null.
    SCIObj ret = (cPtr == IntPtr.Zero) ? null : sclibPINVOKE.instantiateWrapperObjForCPtrOfType(cPtr, sIfcID);
    // The pending-exception check runs after the wrapper is built, so a native failure throws and
    // the new wrapper is dropped rather than returned.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
