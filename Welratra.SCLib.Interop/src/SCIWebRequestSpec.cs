/*
 * Wraps a native description of an HTTP request, such as the one returned by
 * SCIWebBridge.getHttpRequestSpec. It exposes the URL, cache policy, connection timeout, and the
 * texts for timeout, request-failure and failed-connection errors. Each getter reads from the
 * native object on every call.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIWebRequestSpec : SCIObj {
  private HandleRef swigCPtr;
  
  internal SCIWebRequestSpec(IntPtr cPtr, bool cMemoryOwn) : this (cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWebRequestSpec)) {}
  
  internal SCIWebRequestSpec(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWebRequestSpec_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIWebRequestSpec obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override System.IntPtr getNativeCPtr() {
			return swigCPtr.Handle;
  }
  ~SCIWebRequestSpec() {MarkObjectToBeFreed();}

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

		public virtual string getUrl() {
    return sclibPINVOKE.SCIWebRequestSpec_getUrl(swigCPtr);
  }

  public virtual SCIWebRequestSpec.SCCachePolicy getCachePolicy() {
    // Cast from the native integer without a range check, so unlisted values pass through unnamed.
    return (SCIWebRequestSpec.SCCachePolicy)sclibPINVOKE.SCIWebRequestSpec_getCachePolicy(swigCPtr);
  }

  public virtual int getConnectionTimeOut() {
    return sclibPINVOKE.SCIWebRequestSpec_getConnectionTimeOut(swigCPtr);
  }

  public virtual string getTimeoutErrorMessage() {
    return sclibPINVOKE.SCIWebRequestSpec_getTimeoutErrorMessage(swigCPtr);
  }

  public virtual string getRequestFailedErrorMessage() {
    return sclibPINVOKE.SCIWebRequestSpec_getRequestFailedErrorMessage(swigCPtr);
  }

  public virtual string getFailedToConnectErrorMessage(string sUrl) {
    // Unlike the other getters, this one takes a URL argument and rethrows any native exception
    // queued during the call.
    string ret = sclibPINVOKE.SCIWebRequestSpec_getFailedToConnectErrorMessage(swigCPtr, sUrl);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values are explicit because UNKNOWN is -1; the others run 0 to 3. These integers are what
  /// getCachePolicy receives from native code, so they must not be renumbered.
  /// </summary>
  public enum SCCachePolicy {
    UNKNOWN = -1,
    LOCAL_CACHE_ELSE_LOAD = 0,
    FORCE_LOAD = 1,
    CLEAR_CACHE_FORCE_LOAD = 2,
    CACHE_DEFAULT = 3
  }

}

}
