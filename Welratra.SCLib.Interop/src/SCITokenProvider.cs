/*
 * Wraps a native token provider that fetches user tokens, returns a stored token, signs a customer
 * out, runs a username and password sign-in and clears all tokens. Requests are keyed by a
 * customer id and, where needed, a purpose from SCITokenManager.SCTokenPurpose, sent as its int
 * value. fetchUserToken and customAuthentication take a SCITokenProviderCB to receive results.
 * After most native calls the wrapper checks for a pending native-side error and rethrows it as a
 * managed exception.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCITokenProvider : SCIObj {
  private HandleRef swigCPtr;

  internal SCITokenProvider(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCITokenProvider) {
  }

  internal SCITokenProvider(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITokenProvider_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCITokenProvider obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCITokenProvider() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// A null pCb is sent as a zero pointer; this method keeps no managed reference to the callback,
  /// and bForceFetch, bInteractive and sNavigationHint are passed through unchanged.
  /// </summary>
  public virtual void fetchUserToken(SCITokenManager.SCTokenPurpose purpose, string sCustomerId, bool bForceFetch, bool bInteractive, string sNavigationHint, SCITokenProviderCB pCb) {
    sclibPINVOKE.SCITokenProvider_fetchUserToken(swigCPtr, (int)purpose, sCustomerId, bForceFetch, bInteractive, sNavigationHint, SCITokenProviderCB.getCPtr(pCb));
    // An error set during the native call is held as pending; Retrieve returns it and it is thrown
    // here, so this check must come right after the call it belongs to.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getToken(string sCustomerId, SCITokenManager.SCTokenPurpose purpose) {
    string ret = sclibPINVOKE.SCITokenProvider_getToken(swigCPtr, sCustomerId, (int)purpose);
    // If an error is pending, ret is discarded and the exception is thrown instead of the token
    // being returned.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void signOut(string sCustomerId) {
    sclibPINVOKE.SCITokenProvider_signOut(swigCPtr, sCustomerId);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void customAuthentication(string sCustomerId, string sUsername, string sPassword, SCITokenProviderCB pCb) {
    // As with fetchUserToken, a null callback becomes a zero pointer and a pending native error is
    // rethrown right after the call.
    sclibPINVOKE.SCITokenProvider_customAuthentication(swigCPtr, sCustomerId, sUsername, sPassword, SCITokenProviderCB.getCPtr(pCb));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void clearAllTokens() {
    sclibPINVOKE.SCITokenProvider_clearAllTokens(swigCPtr);
  }

}

}
