/*
 * Wraps a native descriptor that builds an SCIActionContext from a bool argument. The flag goes
 * straight to native code with the held pointer, and a non-zero result becomes a wrapper that owns
 * it.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionWithBoolDescriptor : SCIActionDescriptor {
  private HandleRef swigCPtr;

  internal SCIActionWithBoolDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionWithBoolDescriptor)) {
  }

  internal SCIActionWithBoolDescriptor(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionWithBoolDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionWithBoolDescriptor obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionWithBoolDescriptor() {
    MarkObjectToBeFreed();
  }

  override protected void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// bArg is passed as is; no pending-exception check follows, so failures show only as a null
  /// return.
  /// </summary>
  virtual public SCIActionContext getAction(bool bArg) {
    IntPtr cPtr = sclibPINVOKE.SCIActionWithBoolDescriptor_getAction(swigCPtr, bArg);
    // A zero pointer yields null; otherwise the context is owned by the new wrapper.
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }
}
}
