/*
 * Wraps a native delegate that is told when an asynchronous action finishes:
 * asyncActionHasCompleted forwards the action and context pointers to the native implementation.
 * SCIActionDelegateSwigBase derives from it so managed subclasses can override that method.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIActionDelegate : SCIObj {
  private HandleRef swigCPtr;

  internal SCIActionDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionDelegate)) {
  }
  internal SCIActionDelegate(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// This is virtual so that an override in a class derived from SCIActionDelegateSwigBase can be
  /// detected and wired up as the native callback.
  /// </summary>
  public virtual void asyncActionHasCompleted(SCIAction pAction, SCIActionContext pActionCtxt) {
    sclibPINVOKE.SCIActionDelegate_asyncActionHasCompleted(swigCPtr, SCIAction.getCPtr(pAction), SCIActionContext.getCPtr(pActionCtxt));
  }
}

}
