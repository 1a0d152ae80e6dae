/*
 * Wraps a native action so managed code can run it: perform passes this action's pointer and a
 * context's pointer to the native library and casts the returned integer to
 * SCActionCompletionStatus, while the SCIObj base tracks ownership and release.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIAction : SCIObj {
  private HandleRef swigCPtr;

  internal SCIAction(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAction)) {
  }
  internal SCIAction(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAction_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAction obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIAction() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCActionCompletionStatus perform(SCIActionContext pActionCtxt) {
    SCActionCompletionStatus ret = (SCActionCompletionStatus)sclibPINVOKE.SCIAction_perform(swigCPtr, SCIActionContext.getCPtr(pActionCtxt));
    return ret;
  }
}

}
