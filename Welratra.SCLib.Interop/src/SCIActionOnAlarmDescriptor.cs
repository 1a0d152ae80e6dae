/*
 * Wraps a native descriptor that builds an SCIActionContext for an integer lID. The call passes
 * lID unchanged together with the native pointer and wraps any non-zero result in a wrapper that
 * owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionOnAlarmDescriptor : SCIActionDescriptor {
  private HandleRef swigCPtr;

  internal SCIActionOnAlarmDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionOnAlarmDescriptor)) {
  }

  internal SCIActionOnAlarmDescriptor(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionOnAlarmDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionOnAlarmDescriptor obj) {
    // A null wrapper becomes a zero handle instead of raising a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionOnAlarmDescriptor() {
    MarkObjectToBeFreed();
  }

  override protected void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// lID is passed as a 32-bit int with no range check here, so any value, negative ones included,
  /// reaches native code.
  /// </summary>
  virtual public SCIActionContext getAction(int lID) {
    IntPtr cPtr = sclibPINVOKE.SCIActionOnAlarmDescriptor_getAction(swigCPtr, lID);
    // A zero pointer becomes null; otherwise the new context wrapper takes ownership.
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }
}
}
