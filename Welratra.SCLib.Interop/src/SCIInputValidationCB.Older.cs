/*
 * Wraps a native input-validation callback so managed code can report whether the input with a
 * given ID is valid, with the report passed to native code through sclibPINVOKE on swigCPtr.
 */
#pragma warning disable 1591

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIInputValidationCB : SCIObj {
  private HandleRef swigCPtr;

  internal SCIInputValidationCB(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIInputValidationCB)) {
  }
  /// <summary>
  /// The base receives the upcast pointer and the destructor delegate, while swigCPtr keeps the
  /// original pointer used for the callback call.
  /// </summary>
  internal SCIInputValidationCB(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInputValidationCB_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInputValidationCB obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  ~SCIInputValidationCB() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void handleInputValidationCB(string sID, bool bIsValid) {
    sclibPINVOKE.SCIInputValidationCB_handleInputValidationCB(swigCPtr, sID, bIsValid);
                  // If the native side recorded an exception while handling the report, it is
                  // rethrown here, so that failure reaches the caller as a managed exception.
                  if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
