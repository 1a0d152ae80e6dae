/*
 * Wraps a native action-filter object so managed code can ask whether it accepts a given
 * SCIActionDescriptor. Each call passes the held native pointer to sclibPINVOKE, and releasing the
 * native object is left to the SCIObj base through the destructor delegate.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionFilter : SCIObj {
  private HandleRef swigCPtr;

  internal SCIActionFilter(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionFilter)) {
  }

  /// <summary>
  /// The base gets the pointer returned by SCIActionFilter_SWIGUpcast, while swigCPtr keeps cPtr
  /// exactly as received for this class's own native calls.
  /// </summary>
  internal SCIActionFilter(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionFilter_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionFilter obj) {
    // A null wrapper becomes a zero handle, so callers can pass null without a managed exception
    // being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionFilter() {
    MarkObjectToBeFreed();
  }

  override protected void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  virtual public bool acceptsAction(SCIActionDescriptor action) {
    return sclibPINVOKE.SCIActionFilter_acceptsAction(swigCPtr, SCIActionDescriptor.getCPtr(action));
  }
}
}
