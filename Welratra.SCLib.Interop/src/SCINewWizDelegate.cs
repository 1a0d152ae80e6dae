/*
 * Passes a JSON update string and the sending SCINewWizController to a native delegate.
 * SCINewWizController.onUIEvent takes this delegate in turn, so each type carries a handle to the
 * other.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCINewWizDelegate : SCIObj {
  private HandleRef swigCPtr;

  internal SCINewWizDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINewWizDelegate)) {
  }

  internal SCINewWizDelegate(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINewWizDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINewWizDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  ~SCINewWizDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void performUpdate(string updateJson, SCINewWizController pController) {
    sclibPINVOKE.SCINewWizDelegate_performUpdate(swigCPtr, updateJson, SCINewWizController.getCPtr(pController));
    // The native call can leave an exception pending, for example over the string argument. This
    // check rethrows it in C# as soon as the call returns.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
