/*
 * Managed proxy for a native websocket endpoint object. Each method forwards to the native
 * implementation through this wrapper's pointer. Wrapper arguments are turned into native pointers
 * with their getCPtr helpers, which turn null arguments into zero pointers.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIWebsocketDelegate : SCIObj {
  private HandleRef swigCPtr;

  internal SCIWebsocketDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWebsocketDelegate)) {
  }

  /// <summary>
  /// The base receives the pointer converted to its own native type, while this class keeps the
  /// unconverted one for its own calls.
  /// </summary>
  internal SCIWebsocketDelegate(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWebsocketDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIWebsocketDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
	  
  ~SCIWebsocketDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void connect(SCIPropertyBag pWSProperties, SCISecurityContext securityContext) {
    sclibPINVOKE.SCIWebsocketDelegate_connect(swigCPtr, SCIPropertyBag.getCPtr(pWSProperties), SCISecurityContext.getCPtr(securityContext));
  }

  public virtual void disconnect() {
    sclibPINVOKE.SCIWebsocketDelegate_disconnect(swigCPtr);
  }

  /// <summary>
  /// Hides the base destroy with new, so which destroy runs depends on the static type of the
  /// reference; this one calls the native websocket destroy.
  /// </summary>
  public virtual new void destroy() {
    sclibPINVOKE.SCIWebsocketDelegate_destroy(swigCPtr);
  }

  public virtual void writeString(string sWrite) {
    sclibPINVOKE.SCIWebsocketDelegate_writeString(swigCPtr, sWrite);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool writeData(DirectByteBuffer dataBuffer) {
    bool ret = sclibPINVOKE.SCIWebsocketDelegate_writeData(swigCPtr, DirectByteBuffer.getCPtr(dataBuffer));
    // A native failure stored as pending is thrown here before the result is returned, so the
    // caller gets an exception rather than a return value.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setCallback(SCIWebsocketCallback pCallback) {
    sclibPINVOKE.SCIWebsocketDelegate_setCallback(swigCPtr, SCIWebsocketCallback.getCPtr(pCallback));
  }
}

}
