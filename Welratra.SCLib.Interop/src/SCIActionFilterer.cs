/*
 * Wraps a native filterer that takes an input SCIEnumerator and an SCIActionFilter and returns a
 * new enumerator. Both arguments travel as native handles, and the result comes back as a fresh
 * wrapper that owns its native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionFilterer : SCIObj {
  private HandleRef swigCPtr;

  internal SCIActionFilterer(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionFilterer)) {
  }

  internal SCIActionFilterer(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionFilterer_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionFilterer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionFilterer() {
    MarkObjectToBeFreed();
  }

  override protected void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  virtual public SCIEnumerator createFilteredEnumerator(SCIEnumerator pInputEnum, SCIActionFilter pFilter) {
    // Null arguments reach native code as zero handles through each getCPtr.
    IntPtr cPtr = sclibPINVOKE.SCIActionFilterer_createFilteredEnumerator(swigCPtr, SCIEnumerator.getCPtr(pInputEnum), SCIActionFilter.getCPtr(pFilter));
    // A zero result becomes null; any other pointer is wrapped with ownership true, so releasing
    // it is left to the new wrapper.
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }
}
}
