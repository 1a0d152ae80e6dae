/*
 * Managed handle for a native account registry. Callers subscribe event sinks, list accounts
 * through a filter, look accounts up by id, and query or set the default account for a given UDN.
 * Every method that takes a string checks SWIG's pending-exception slot after the native call and
 * throws what was recorded there instead of returning. The subscribe pair and the two getters that
 * take no string skip that check.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIServiceAccountManager : SCIObj {
  internal SCIServiceAccountManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIServiceAccountManager)) {}
  internal SCIServiceAccountManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceAccountManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);

  }

  internal static HandleRef getCPtr(SCIServiceAccountManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  
  ~SCIServiceAccountManager() {
    MarkObjectToBeFreed();
  }
  
 protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private HandleRef swigCPtr;

  /// <summary>
  /// The sink is passed as its native handle; a null sink becomes a zero pointer.
  /// </summary>
  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIServiceAccountManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIServiceAccountManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  /// <summary>
  /// A null filter is passed as a zero pointer. The result is null when the native pointer is zero,
  /// and otherwise an enumerator wrapper with ownership set to true.
  /// </summary>
  public virtual SCIEnumerator getFilteredServiceAccounts(SCIServiceAccountFilter pFilter) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccountManager_getFilteredServiceAccounts(swigCPtr, SCIServiceAccountFilter.getCPtr(pFilter));
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual SCIServiceAccount lookupServiceAccount(string sServiceAccountID) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccountManager_lookupServiceAccount(swigCPtr, sServiceAccountID);
    // Null comes back when the native lookup returns a zero pointer. The wrapper is built before
    // the exception check, so a pending exception discards it.
    SCIServiceAccount ret = (cPtr == IntPtr.Zero) ? null : new SCIServiceAccount(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool hasAccountForServiceID(string sServiceID) {
    bool ret = sclibPINVOKE.SCIServiceAccountManager_hasAccountForServiceID(swigCPtr, sServiceID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIServiceDescriptorManager getServiceDescriptorManager() {
    // Each call builds a new SCIServiceDescriptorManager wrapper with ownership set to true around
    // the returned pointer.
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccountManager_getServiceDescriptorManager(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIServiceDescriptorManager(cPtr, true);
  }

  public virtual bool getDefaultAccount(string sUDN, out string psDefaultUDN) {
    // psDefaultUDN is set by the native call through the out parameter before the
    // pending-exception check runs.
    bool ret = sclibPINVOKE.SCIServiceAccountManager_getDefaultAccount(swigCPtr, sUDN, out psDefaultUDN);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool setDefaultAccount(string sUDN) {
    bool ret = sclibPINVOKE.SCIServiceAccountManager_setDefaultAccount(swigCPtr, sUDN);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isDefaultAccount(string sUDN) {
    bool ret = sclibPINVOKE.SCIServiceAccountManager_isDefaultAccount(swigCPtr, sUDN);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool validateDefaultAccount(string sUDN) {
    bool ret = sclibPINVOKE.SCIServiceAccountManager_validateDefaultAccount(swigCPtr, sUDN);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isAccountToDisplay(string sUDN) {
    bool ret = sclibPINVOKE.SCIServiceAccountManager_isAccountToDisplay(swigCPtr, sUDN);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isOnlyGuestAccountAvailable(string sUDN) {
    bool ret = sclibPINVOKE.SCIServiceAccountManager_isOnlyGuestAccountAvailable(swigCPtr, sUDN);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getNumAccounts(string sUDN) {
    // The count comes back as a signed int and is returned as is once no exception is pending.
    int ret = sclibPINVOKE.SCIServiceAccountManager_getNumAccounts(swigCPtr, sUDN);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
