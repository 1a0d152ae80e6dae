/*
 * Wraps a native action delegate whose only call reports that an asynchronous action has finished
 * in a given context. It stores and hands out its native pointer in the same way as the
 * action-context wrapper.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCIActionDelegate : SCIObj {
  private HandleRef swigCPtr;

  internal SCIActionDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionDelegate)) {
  }

  internal SCIActionDelegate(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionDelegate obj) {
    // Being static, this accepts a null wrapper and returns a zero handle for it.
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

  public virtual void asyncActionHasCompleted(SCIAction pAction, SCIActionContext pActionCtxt) {
    // Null arguments reach native code as zero handles through each type's getCPtr.
    sclibPINVOKE.SCIActionDelegate_asyncActionHasCompleted(swigCPtr, SCIAction.getCPtr(pAction), SCIActionContext.getCPtr(pActionCtxt));
  }

}

}
