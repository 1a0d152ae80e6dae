/*
 * Wraps a native object that groups several searchables, exposing their count, an enumerator over
 * them and a lookup by search type. Each returned pointer is wrapped as a managed object created
 * with cMemoryOwn true, or becomes null when the native side returns zero.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCICompositeSearchable : Welratra.SCLib.Interop.SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// The short constructor supplies the native delete function as the destructor, so every wrapper
  /// built from a returned pointer uses it.
  /// </summary>
  internal SCICompositeSearchable(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCICompositeSearchable)) {
  }

  internal SCICompositeSearchable(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCICompositeSearchable_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCICompositeSearchable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCICompositeSearchable () {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual uint getNumSearchables() {
    return sclibPINVOKE.SCICompositeSearchable_getNumSearchables(swigCPtr);
  }

  public virtual SCIEnumerator getSearchables() {
    IntPtr cPtr = sclibPINVOKE.SCICompositeSearchable_getSearchables(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual SCISearchable getSearchableBySearchType(string sSearchType) {
    IntPtr cPtr = sclibPINVOKE.SCICompositeSearchable_getSearchableBySearchType(swigCPtr, sSearchType);
    // The wrapper is built before the pending-error check, so when the native lookup failed the
    // caller gets the exception rather than the result.
    SCISearchable ret = (cPtr == IntPtr.Zero) ? null : new SCISearchable(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
