/*
 * Lets managed code hold a native validation-result callback by handle. handleInputValidationCB
 * forwards an ID and a validity flag to the native object, and the finalizer hands the object to
 * the base class's freeing path.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIInputValidationCB : SCIObj {
  private HandleRef swigCPtr;

  internal SCIInputValidationCB(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIInputValidationCB) {
  }

  /// <summary>
  /// The base gets the pointer upcast to its native base type, while swigCPtr keeps the pointer as
  /// passed for calls made on this type.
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
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
