/*
 * Wraps a native action context that can run its action, be told an action has completed, take a
 * delegate for completion callbacks and hand out its property bag. Each call passes this wrapper's
 * raw pointer plus the argument's pointer, and a null argument is sent as zero.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIActionContext : SCIObj {
  private HandleRef swigCPtr;

  internal SCIActionContext(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionContext)) {
  }
  internal SCIActionContext(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionContext_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionContext() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCActionCompletionStatus perform() {
    SCActionCompletionStatus ret = (SCActionCompletionStatus)sclibPINVOKE.SCIActionContext_perform(swigCPtr);
    return ret;
  }

  public virtual void actionHasCompleted(SCIAction pAction) {
    sclibPINVOKE.SCIActionContext_actionHasCompleted(swigCPtr, SCIAction.getCPtr(pAction));
  }

  public virtual void setDelegate(SCIActionDelegate pDelegate) {
    sclibPINVOKE.SCIActionContext_setDelegate(swigCPtr, SCIActionDelegate.getCPtr(pDelegate));
  }

  public virtual SCIPropertyBag getPropertyBag() {
    IntPtr cPtr = sclibPINVOKE.SCIActionContext_getPropertyBag(swigCPtr);
    // The bag wrapper is built as owner, so SCIObj registers its native object with
    // NativeObjectManager and the bag's Dispose or finalizer releases it. A zero pointer yields
    // null instead.
    SCIPropertyBag ret = (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    return ret;
  }
}

}
