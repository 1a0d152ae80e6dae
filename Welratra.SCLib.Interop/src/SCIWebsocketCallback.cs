/*
 * Wraps a native websocket callback object. Each public virtual method forwards one event to its
 * native counterpart together with the sender's handle: a received string, received binary data,
 * connected, disconnected, or error. Construction pairs the pointer with a destructor delegate for
 * the base class, and the finalizer marks the object to be freed.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIWebsocketCallback : SCIObj {
  internal SCIWebsocketCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWebsocketCallback)) {
  }

  internal SCIWebsocketCallback(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWebsocketCallback_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIWebsocketCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIWebsocketCallback() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void receivedString(string sStr, SCIWebsocketDelegate pSender) {
    sclibPINVOKE.SCIWebsocketCallback_receivedString(swigCPtr, sStr, SCIWebsocketDelegate.getCPtr(pSender));
    // Any exception recorded as pending during the native call is retrieved and thrown here in
    // managed code. The connected, disconnected and error methods make no such check.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool receivedData(DirectByteBuffer dataBuffer, SCIWebsocketDelegate pSender) {
    // The native result is held until the pending exception check passes, so a failed call throws
    // instead of returning a value.
    bool ret = sclibPINVOKE.SCIWebsocketCallback_receivedData(swigCPtr, DirectByteBuffer.getCPtr(dataBuffer), SCIWebsocketDelegate.getCPtr(pSender));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void onWebsocketConnected(SCIWebsocketDelegate pSender) {
    sclibPINVOKE.SCIWebsocketCallback_onWebsocketConnected(swigCPtr, SCIWebsocketDelegate.getCPtr(pSender));
  }

  public virtual void onWebsocketDisconnected(SCIWebsocketDelegate pSender) {
    sclibPINVOKE.SCIWebsocketCallback_onWebsocketDisconnected(swigCPtr, SCIWebsocketDelegate.getCPtr(pSender));
  }

  public virtual void onWebsocketError(SCIWebsocketDelegate pSender) {
    sclibPINVOKE.SCIWebsocketCallback_onWebsocketError(swigCPtr, SCIWebsocketDelegate.getCPtr(pSender));
  }

  private HandleRef swigCPtr;
}

}
