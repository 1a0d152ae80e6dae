/*
 * Wraps a native action context so managed code can run it, report finished actions, attach a
 * delegate and read its property bag; each method passes the stored native pointer to the matching
 * sclibPINVOKE call. The base SCIObj receives the pointer converted by
 * SCIActionContext_SWIGUpcast, along with the destructor callback.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCIActionContext : SCIObj {
  private HandleRef swigCPtr;

  internal SCIActionContext(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionContext)) {
  }

  /// <summary>
  /// The unconverted pointer is kept here because the calls specific to this type need it, while
  /// the base holds the upcast one.
  /// </summary>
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
    return (SCActionCompletionStatus)sclibPINVOKE.SCIActionContext_perform(swigCPtr);
  }

  public virtual void actionHasCompleted(SCIAction pAction) {
    sclibPINVOKE.SCIActionContext_actionHasCompleted(swigCPtr, SCIAction.getCPtr(pAction));
  }

  public virtual void setDelegate(SCIActionDelegate pDelegate) {
    sclibPINVOKE.SCIActionContext_setDelegate(swigCPtr, SCIActionDelegate.getCPtr(pDelegate));
  }

  public virtual SCIPropertyBag getPropertyBag() {
    IntPtr cPtr = sclibPINVOKE.SCIActionContext_getPropertyBag(swigCPtr);
    // A zero pointer yields null; any other pointer is wrapped with cMemoryOwn set to true.
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

}

}
