/*
 * Wraps a native string-input object so managed code can read and write its text, and read its
 * character limit, its suggested input method and its lock state. Each call passes the stored
 * native pointer to the sclibPINVOKE entry point of the same name. Only setString checks for a
 * native error afterwards.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIStringInputBase : SCIInput {
  /// <summary>
  /// Native pointer as this class sees it. The base receives the address after the upcast instead,
  /// which may differ, so calls made here must use this one.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIStringInputBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStringInputBase)) {
  }

  /// <summary>
  /// The base gets the upcast pointer, the ownership flag and the destructor. This class keeps the
  /// un-cast pointer for its own calls.
  /// </summary>
  internal SCIStringInputBase(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStringInputBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate)
  {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIStringInputBase obj) {
    // A null wrapper yields a zero handle, so native code receives a null pointer rather than the
    // call failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SCIStringInputBase() {
    MarkObjectToBeFreed();
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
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
    // The native call can leave an error pending instead of throwing across the boundary, so it is
    // rethrown here as a managed exception.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getMaxNumChars() {
    int ret = sclibPINVOKE.SCIStringInputBase_getMaxNumChars(swigCPtr);
    return ret;
  }

  public virtual SCIStringInputBase.InputMethodType getRecommendedInputMethodType() {
    // Plain integer cast. A native value outside 0 to 9 becomes an unnamed enum value rather than
    // raising an error.
    SCIStringInputBase.InputMethodType ret = (SCIStringInputBase.InputMethodType)sclibPINVOKE.SCIStringInputBase_getRecommendedInputMethodType(swigCPtr);
    return ret;
  }

  public virtual bool isLocked() {
    bool ret = sclibPINVOKE.SCIStringInputBase_isLocked(swigCPtr);
    return ret;
  }

  public enum InputMethodType {
    INPUTMETHOD_TYPE_NONE = 0,
    INPUTMETHOD_TYPE_ALPHA = 1,
    INPUTMETHOD_TYPE_NUMERIC = 2,
    INPUTMETHOD_TYPE_ALPHANUMERIC = 3,
    INPUTMETHOD_TYPE_ZIPCODE = 4,
    INPUTMETHOD_TYPE_EMAIL = 5,
    INPUTMETHOD_TYPE_SHARES = 6,
    INPUTMETHOD_TYPE_PASSWORD = 7,
    INPUTMETHOD_TYPE_URL = 8,
    INPUTMETHOD_TYPE_DECIMAL = 9,
  }

}

}
