/*
 * Wraps a native NFC listener, whose onReceivedData passes a base64 string and a success flag to
 * the native object; SCINfcDelegate's register and unregister calls take instances of this class.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCINfcListener : SCIObj {
  /// <summary>
  /// Kept apart from the upcast pointer given to SCIObj and used for every listener-specific native
  /// call.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCINfcListener(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINfcListener)) {}

  internal SCINfcListener(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINfcListener_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINfcListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCINfcListener() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
  base.MarkObjectToBeFreed();
}

  public virtual void onReceivedData(string base64Data, bool isSuccess) {
    sclibPINVOKE.SCINfcListener_onReceivedData(swigCPtr, base64Data, isSuccess);
    // Rethrows any exception that the native call recorded as pending, before control returns to
    // the caller.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
