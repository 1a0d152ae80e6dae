/*
 * Wraps a native string input that takes a SCIInputValidationCB callback object for validation.
 * Both isValid overloads pass the callback's native pointer through getCPtr, so a null callback
 * reaches native code as a zero pointer.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIStringInputWithAsyncValidation : SCIStringInputBase {
  private HandleRef swigCPtr;

  internal SCIStringInputWithAsyncValidation(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStringInputWithAsyncValidation)) {
  }

  /// <summary>
  /// The base receives the upcast pointer, and swigCPtr keeps the original pointer for this class's
  /// native calls.
  /// </summary>
  internal SCIStringInputWithAsyncValidation(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStringInputWithAsyncValidation_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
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
    // Validates the current string. The bool comes straight from the native call, with no
    // pending-exception check after it.
    bool ret = sclibPINVOKE.SCIStringInputWithAsyncValidation_isValid__SWIG_0(swigCPtr, SCIInputValidationCB.getCPtr(pCB));
    return ret;
  }

  public virtual bool isValid(string sValue, SCIInputValidationCB pCB) {
    bool ret = sclibPINVOKE.SCIStringInputWithAsyncValidation_isValid__SWIG_1(swigCPtr, sValue, SCIInputValidationCB.getCPtr(pCB));
    // The overload that takes sValue rethrows a pending native exception before returning its
    // result.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
