/*
 * Wraps a native bridge that routes messages between web content and native code.
 * getHttpRequestSpec turns an address string plus optional extra properties into a request spec.
 * routeMessage hands a web message to native routing under one of four message kinds.
 * getDataForObject returns a string for a class name and instance id. init and term forward to
 * native code with no arguments.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIWebBridge : SCIObj {
  private HandleRef swigCPtr;
  
  internal SCIWebBridge(IntPtr cPtr, bool cMemoryOwn) : this (cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWebBridge)) {}
  
  internal SCIWebBridge(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWebBridge_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIWebBridge obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override System.IntPtr getNativeCPtr() {
			return swigCPtr.Handle;
  }
  ~SCIWebBridge() {MarkObjectToBeFreed();}

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

		public virtual void init() {
    sclibPINVOKE.SCIWebBridge_init(swigCPtr);
  }

  public virtual void term() {
    sclibPINVOKE.SCIWebBridge_term(swigCPtr);
  }

  public virtual SCIWebRequestSpec getHttpRequestSpec(string scuri, SCIPropertyBag pAdditionalParams) {
    // A null pAdditionalParams is sent as a zero pointer through SCIPropertyBag.getCPtr.
    IntPtr cPtr = sclibPINVOKE.SCIWebBridge_getHttpRequestSpec(swigCPtr, scuri, SCIPropertyBag.getCPtr(pAdditionalParams));
    // The wrapper is built before the pending-exception check, so on a native error it is created
    // and then dropped without being returned.
    SCIWebRequestSpec ret = (cPtr == IntPtr.Zero) ? null : new SCIWebRequestSpec(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCRouteResultType routeMessage(SCIWebMessage pMessage, SCIWebBridge.SCRouteWebMessageType type) {
    // The message kind is sent as its integer: COMMAND 0, SUBSCRIBE 1, UNSUBSCRIBEALL 2, PUBLISH
    // 3. The returned integer is cast to SCRouteResultType without a range check.
    return (SCRouteResultType)sclibPINVOKE.SCIWebBridge_routeMessage(swigCPtr, SCIWebMessage.getCPtr(pMessage), (int)type);
  }

  public virtual string getDataForObject(string sClassName, string sInstanceID) {
    string ret = sclibPINVOKE.SCIWebBridge_getDataForObject(swigCPtr, sClassName, sInstanceID);
    // A native exception queued during the call is rethrown before the string is returned.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getJavaScriptAppContextEvalExpression() {
    return sclibPINVOKE.SCIWebBridge_getJavaScriptAppContextEvalExpression(swigCPtr);
  }

  public enum SCRouteWebMessageType {
    COMMAND,
    SUBSCRIBE,
    UNSUBSCRIBEALL,
    PUBLISH
  }

}

}
