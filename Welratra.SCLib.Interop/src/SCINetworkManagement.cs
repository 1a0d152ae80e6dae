/*
 * Exposes a native network management object to managed code, with each method forwarding its
 * arguments through the P/Invoke layer using the stored native pointer. The object is built from a
 * native pointer and an ownership flag, and freeing is left to the base class once the finalizer
 * marks it. Methods that pass strings check for an exception recorded by the native side after the
 * call and rethrow it in managed code. The parameterless calls do no such check.
 */
using Welratra.SCLib.Interop.Utils;
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCINetworkManagement : SCIObj {
  private HandleRef swigCPtr;

  internal SCINetworkManagement(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCINetworkManagement) {
  }

  /// <summary>
  /// The base class gets the pointer upcast to its own type, while swigCPtr keeps the pointer as
  /// this type for the calls below.
  /// </summary>
  internal SCINetworkManagement(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINetworkManagement_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINetworkManagement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCINetworkManagement() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
	  base.MarkObjectToBeFreed();
  }

  public virtual void rebindNetworkSockets() {
    sclibPINVOKE.SCINetworkManagement_rebindNetworkSockets(swigCPtr);
  }

  public virtual void refreshNetworking() {
    sclibPINVOKE.SCINetworkManagement_refreshNetworking(swigCPtr);
  }

  public virtual void suspendNetworking() {
    sclibPINVOKE.SCINetworkManagement_suspendNetworking(swigCPtr);
  }

  public virtual void resumeNetworking() {
    sclibPINVOKE.SCINetworkManagement_resumeNetworking(swigCPtr);
  }

  public virtual SCNetworkState getNetworkState() {
    // The native integer is cast straight to SCNetworkState; a value with no matching member still
    // casts and is returned without a name.
    return (SCNetworkState)sclibPINVOKE.SCINetworkManagement_getNetworkState(swigCPtr);
  }

  public virtual void suspendDeviceExpiration() {
    sclibPINVOKE.SCINetworkManagement_suspendDeviceExpiration(swigCPtr);
  }

  public virtual void resumeDeviceExpiration() {
    sclibPINVOKE.SCINetworkManagement_resumeDeviceExpiration(swigCPtr);
  }

  /// <summary>
  /// The networkChanged overloads take three, two, one or no strings, each calling its own native
  /// entry point instead of filling in defaults in managed code.
  /// </summary>
  public virtual void networkChanged(string networkName, string ipv4Address, string accessPointId) {
    sclibPINVOKE.SCINetworkManagement_networkChanged__SWIG_0(swigCPtr, networkName, ipv4Address, accessPointId);
    // The pending exception is checked right after the native call, so a native error is thrown
    // from this call rather than left pending for a later one.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void networkChanged(string networkName, string ipv4Address) {
    sclibPINVOKE.SCINetworkManagement_networkChanged__SWIG_1(swigCPtr, networkName, ipv4Address);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void networkChanged(string networkName) {
    sclibPINVOKE.SCINetworkManagement_networkChanged__SWIG_2(swigCPtr, networkName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the overloads with strings, this one does not check for a pending native exception.
  /// </summary>
  public virtual void networkChanged() {
    sclibPINVOKE.SCINetworkManagement_networkChanged__SWIG_3(swigCPtr);
  }

  /// <summary>
  /// updateNetwork follows the same four-overload pattern and pending-exception check as
  /// networkChanged.
  /// </summary>
  public virtual void updateNetwork(string networkName, string ipv4Address, string accessPointId) {
    sclibPINVOKE.SCINetworkManagement_updateNetwork__SWIG_0(swigCPtr, networkName, ipv4Address, accessPointId);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void updateNetwork(string networkName, string ipv4Address) {
    sclibPINVOKE.SCINetworkManagement_updateNetwork__SWIG_1(swigCPtr, networkName, ipv4Address);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void updateNetwork(string networkName) {
    sclibPINVOKE.SCINetworkManagement_updateNetwork__SWIG_2(swigCPtr, networkName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void updateNetwork() {
    sclibPINVOKE.SCINetworkManagement_updateNetwork__SWIG_3(swigCPtr);
  }

  public virtual int updateDNSEntries(SCIStringArray dnsEntries) {
    // The integer result comes straight from native code with no check here.
    return sclibPINVOKE.SCINetworkManagement_updateDNSEntries(swigCPtr, SCIStringArray.getCPtr(dnsEntries));
  }

  public virtual void addNetworkStateToReportingData(SCIPropertyBag pProps, bool bBasicProperties) {
    sclibPINVOKE.SCINetworkManagement_addNetworkStateToReportingData(swigCPtr, SCIPropertyBag.getCPtr(pProps), bBasicProperties);
  }

  public virtual void searchForZonePlayers() {
    sclibPINVOKE.SCINetworkManagement_searchForZonePlayers(swigCPtr);
  }

  /// <summary>
  /// ulDataSize is passed alongside the array and is not compared with rgcData.Length here, so the
  /// caller must keep the two consistent; the same holds for setRhapsodyClientSSLCertificate.
  /// </summary>
  public virtual bool setZingClientSSLCertificate(byte[] rgcData, uint ulDataSize) {
    bool ret = sclibPINVOKE.SCINetworkManagement_setZingClientSSLCertificate(swigCPtr, rgcData, ulDataSize);
    return ret;
  }

  public virtual bool setRhapsodyClientSSLCertificate(byte[] rgcData, uint ulDataSize) {
    bool ret = sclibPINVOKE.SCINetworkManagement_setRhapsodyClientSSLCertificate(swigCPtr, rgcData, ulDataSize);
    return ret;
  }

}

}
