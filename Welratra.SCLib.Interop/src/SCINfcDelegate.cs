/*
 * Managed proxy for a native NFC delegate. Each method forwards to the matching native entry point
 * with this object's pointer, covering scan start and stop, card message updates, listener
 * registration and shutdown. SCINfcDelegateSwigBase derives from it so that managed code can
 * supply the implementation.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCINfcDelegate : SCIObj {
  /// <summary>
  /// HandleRef pairs the pointer with this wrapper, so the wrapper cannot be finalized while a
  /// native call that uses it is running.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCINfcDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINfcDelegate)) {}

  internal SCINfcDelegate(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINfcDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINfcDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCINfcDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
  base.MarkObjectToBeFreed();
}

  public virtual void startScan() {
    sclibPINVOKE.SCINfcDelegate_startScan(swigCPtr);
  }

  public virtual void stopScan() {
    sclibPINVOKE.SCINfcDelegate_stopScan(swigCPtr);
  }

  public virtual void updateNfcCardMessage(string message) {
    sclibPINVOKE.SCINfcDelegate_updateNfcCardMessage(swigCPtr, message);
    // Of these methods, only this one checks for a pending exception after the native call and
    // rethrows whatever was recorded there.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool registerListener(SCINfcListener pListener) {
    // A null listener is sent as a zero pointer through getCPtr; the bool result comes straight
    // from native code.
    return sclibPINVOKE.SCINfcDelegate_registerListener(swigCPtr, SCINfcListener.getCPtr(pListener));
  }

  public virtual bool unregisterListener(SCINfcListener pListener) {
    return sclibPINVOKE.SCINfcDelegate_unregisterListener(swigCPtr, SCINfcListener.getCPtr(pListener));
  }

  public virtual void shutdown() {
    sclibPINVOKE.SCINfcDelegate_shutdown(swigCPtr);
  }

}

}
