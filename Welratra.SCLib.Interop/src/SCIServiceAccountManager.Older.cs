/*
 * Gives access to a native service-account manager. Event sinks subscribe and unsubscribe with it,
 * accounts are listed through an SCIServiceAccountFilter or found by ID, and the related
 * SCIServiceDescriptorManager can be fetched. Each call forwards through sclibPINVOKE with
 * swigCPtr. Object results are wrapped with cMemoryOwn true, or returned as null for a zero
 * pointer.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIServiceAccountManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCIServiceAccountManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIServiceAccountManager) {
  }

  internal SCIServiceAccountManager(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceAccountManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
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

  public virtual void subscribe(SCIEventSink pEventSink) {
    // The sink is passed as a HandleRef from SCIEventSink.getCPtr, and a null sink becomes a zero
    // pointer. No record of the subscription is kept in managed code, so matching it with a later
    // unsubscribe call is left to native code.
    sclibPINVOKE.SCIServiceAccountManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIServiceAccountManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual SCIEnumerator getFilteredServiceAccounts(SCIServiceAccountFilter pFilter) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccountManager_getFilteredServiceAccounts(swigCPtr, SCIServiceAccountFilter.getCPtr(pFilter));
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual SCIServiceAccount lookupServiceAccount(string sServiceAccountID) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccountManager_lookupServiceAccount(swigCPtr, sServiceAccountID);
    // Each lookup creates a new SCIServiceAccount wrapper, so two lookups of the same ID give
    // distinct managed objects even when they point at the same native account.
    SCIServiceAccount ret = (cPtr == IntPtr.Zero) ? null : new SCIServiceAccount(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIServiceDescriptorManager getServiceDescriptorManager() {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccountManager_getServiceDescriptorManager(swigCPtr);
    SCIServiceDescriptorManager ret = (cPtr == IntPtr.Zero) ? null : new SCIServiceDescriptorManager(cPtr, true);
    return ret;
  }

}

}
