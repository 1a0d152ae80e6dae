/*
 * Wraps a native callback object so managed code can pass it a string. The base class receives a
 * pointer upcast to the parent type, while this class keeps the original pointer for its own
 * native calls.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCIGetAboutWelratraStringCB : Welratra.SCLib.Interop.SCIObj {
  private HandleRef swigCPtr;

  internal SCIGetAboutWelratraStringCB(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIGetAboutWelratraStringCB)) {
  }

  /// <summary>
  /// The base gets the upcast pointer and swigCPtr keeps the untouched cPtr, so calls specific to
  /// this type use the right address.
  /// </summary>
  internal SCIGetAboutWelratraStringCB(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIGetAboutWelratraStringCB_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIGetAboutWelratraStringCB obj) {
    // A null wrapper yields a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  ~SCIGetAboutWelratraStringCB() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void updateGetAboutWelratraString(string sAboutWelratra) {
    sclibPINVOKE.SCIGetAboutWelratraStringCB_updateGetAboutWelratraString(swigCPtr, sAboutWelratra);
    // Errors raised during the native call are stored as pending and rethrown here once it
    // returns.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
