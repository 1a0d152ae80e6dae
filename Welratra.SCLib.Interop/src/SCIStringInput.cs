/*
 * Wraps a native string input validator, letting callers test the current value or a given string
 * for validity and read a validation status and message. Calls go through sclibPINVOKE with
 * swigCPtr, while the base SCIStringInputBase gets the upcast pointer. isValid(string) rethrows
 * any exception the native call left pending.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

 public class SCIStringInput : SCIStringInputBase {
  private HandleRef swigCPtr;

  internal SCIStringInput(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStringInput)) {
  }

  internal SCIStringInput(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStringInput_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIStringInput obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SCIStringInput() {
      MarkObjectToBeFreed();
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Values cross the native boundary as plain ints, in both InputValidationStatusString and
  /// getValidationStatus.
  /// </summary>
  public enum InputValidationStatus {
    VALIDATION_NONE = 0,
    VALIDATION_VALID = 1,
    VALIDATION_WARNING = 2,
    VALIDATION_INVALID = 3,
    VALIDATION_ERROR = 4
  }

  public virtual bool isValid() {
    return sclibPINVOKE.SCIStringInput_isValid__SWIG_0(swigCPtr);
  }

  public virtual bool isValid(string sValue) {
    bool ret = sclibPINVOKE.SCIStringInput_isValid__SWIG_1(swigCPtr, sValue);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so it needs no instance or native handle; the status is passed as its int value.
  /// </summary>
  public static string InputValidationStatusString(SCIStringInput.InputValidationStatus status) {
    return sclibPINVOKE.SCIStringInput_InputValidationStatusString((int)status);
  }

  public virtual SCIStringInput.InputValidationStatus getValidationStatus() {
    // The int is cast directly, so a number outside 0 to 4 gives an enum value with no name rather
    // than an error.
    return (SCIStringInput.InputValidationStatus)sclibPINVOKE.SCIStringInput_getValidationStatus(swigCPtr);
  }

  public virtual string getValidationMessage() {
    return sclibPINVOKE.SCIStringInput_getValidationMessage(swigCPtr);
  }
}

}
