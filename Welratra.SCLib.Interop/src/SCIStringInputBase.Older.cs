/*
 * Wraps a native string input. Callers can get and set its string, read the maximum number of
 * characters, ask which input method type is recommended, and check whether the input is locked.
 * SCIStringInput and SCIStringInputWithAsyncValidation derive from it. Each keeps its own pointer,
 * while this class's swigCPtr serves these shared calls.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIStringInputBase : SCIInput {
  private HandleRef swigCPtr;

  internal SCIStringInputBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStringInputBase)) {
  }

  internal SCIStringInputBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStringInputBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIStringInputBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIStringInputBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getString() {
    string ret = sclibPINVOKE.SCIStringInputBase_getString(swigCPtr);
    return ret;
  }

  public virtual void setString(string sValue) {
    sclibPINVOKE.SCIStringInputBase_setString(swigCPtr, sValue);
    // setString rethrows any exception left pending by the native call. getString and the other
    // getters have no such check.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getMaxNumChars() {
    int ret = sclibPINVOKE.SCIStringInputBase_getMaxNumChars(swigCPtr);
    return ret;
  }
  /// <summary>
  /// The order of these members matters. getRecommendedInputMethodType casts the native integer
  /// straight to this enum, so NONE is 0, ALPHA is 1 and so on up to URL at 7.
  /// </summary>
  public enum InputMethodType {
    INPUTMETHOD_TYPE_NONE,
    INPUTMETHOD_TYPE_ALPHA,
    INPUTMETHOD_TYPE_NUMERIC,
    INPUTMETHOD_TYPE_ALPHANUMERIC,
    INPUTMETHOD_TYPE_EMAIL,
    INPUTMETHOD_TYPE_SHARES,
    INPUTMETHOD_TYPE_PASSWORD,
    INPUTMETHOD_TYPE_URL
  };

  public virtual InputMethodType getRecommendedInputMethodType() {
    InputMethodType ret = (InputMethodType)sclibPINVOKE.SCIStringInputBase_getRecommendedInputMethodType(swigCPtr);
    return ret;
  }

  public virtual bool isLocked() {
    bool ret = sclibPINVOKE.SCIStringInputBase_isLocked(swigCPtr);
    return ret;
  }

}

}
