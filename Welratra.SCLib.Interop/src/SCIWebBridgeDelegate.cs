/*
 * Wraps the native callback interface the web bridge uses toward its host: publishing native
 * events to a JavaScript subscription id, hooks before and after a message is routed, and a notice
 * that the bridge has started. Calling these methods on this class forwards to the native
 * implementation. SCIWebBridgeDelegateSwigBase is the subclass through which managed overrides
 * receive these calls from native code.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIWebBridgeDelegate : SCIObj {
  private HandleRef swigCPtr;
  
  internal SCIWebBridgeDelegate(IntPtr cPtr, bool cMemoryOwn) : this (cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWebBridgeDelegate)) {}
  
  internal SCIWebBridgeDelegate(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWebBridgeDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIWebBridgeDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override System.IntPtr getNativeCPtr() {
			return swigCPtr.Handle;
  }
  ~SCIWebBridgeDelegate() {MarkObjectToBeFreed();}

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

		public virtual void publishNativeEvent(SCIWebMessage pMessage, int jsSubscriptionId) {
    sclibPINVOKE.SCIWebBridgeDelegate_publishNativeEvent(swigCPtr, SCIWebMessage.getCPtr(pMessage), jsSubscriptionId);
  }

  public virtual SCIWebBridgeDelegate.ePreRouteResult doPreRouteMessage(SCIWebMessage pMessage) {
    // The native result is cast to ePreRouteResult: 0 means CONTINUE_ROUTING, 1 means
    // STOP_ROUTING.
    return (SCIWebBridgeDelegate.ePreRouteResult)sclibPINVOKE.SCIWebBridgeDelegate_doPreRouteMessage(swigCPtr, SCIWebMessage.getCPtr(pMessage));
  }

  public virtual void doPostRouteMessage(SCIWebMessage pMessage, SCRouteResultType routeMessageResult) {
    // routeMessageResult crosses to native code as its integer value.
    sclibPINVOKE.SCIWebBridgeDelegate_doPostRouteMessage(swigCPtr, SCIWebMessage.getCPtr(pMessage), (int)routeMessageResult);
  }

  public virtual void bridgeStarted(string url, bool bJSBridgeAvailable) {
    sclibPINVOKE.SCIWebBridgeDelegate_bridgeStarted(swigCPtr, url, bJSBridgeAvailable);
    // Only this method in the class checks for a queued native exception, which it rethrows after
    // the call.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public enum ePreRouteResult {
    CONTINUE_ROUTING,
    STOP_ROUTING
  }

}

}
