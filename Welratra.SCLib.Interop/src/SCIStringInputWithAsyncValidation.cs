/*
 * Wraps a native string input whose validation can finish later through an SCIInputValidationCB.
 * Both isValid overloads pass this object's handle and the callback's handle to native code and
 * return its bool, and a null callback becomes a zero pointer through getCPtr. Only the overload
 * taking a string value checks for and rethrows a pending native exception.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIStringInputWithAsyncValidation : SCIStringInputBase {
  private HandleRef swigCPtr;

  internal SCIStringInputWithAsyncValidation(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIStringInputWithAsyncValidation) {
  }

  internal SCIStringInputWithAsyncValidation(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStringInputWithAsyncValidation_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIStringInputWithAsyncValidation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIStringInputWithAsyncValidation() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isValid(SCIInputValidationCB pCB) {
    bool ret = sclibPINVOKE.SCIStringInputWithAsyncValidation_isValid__SWIG_0(swigCPtr, SCIInputValidationCB.getCPtr(pCB));
    return ret;
  }

  /// <summary>
  /// sValue is marshalled as a string to the native call, and the pending check runs after it, so
  /// an error raised there surfaces here instead of a result.
  /// </summary>
  public virtual bool isValid(string sValue, SCIInputValidationCB pCB) {
    bool ret = sclibPINVOKE.SCIStringInputWithAsyncValidation_isValid__SWIG_1(swigCPtr, sValue, SCIInputValidationCB.getCPtr(pCB));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
