/*
 * Wraps the native network-management object. Each method forwards to one native entry point
 * through the stored handle: the discovery, socket and suspend/resume calls return nothing, the
 * network state is cast to SCNetworkState, and the two certificate setters return the native
 * success flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCINetworkManagement : SCIObj {
  private HandleRef swigCPtr;

  internal SCINetworkManagement(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINetworkManagement)) {
  }

  /// <summary>
  /// The base gets the upcast pointer, while swigCPtr keeps the original one for these entry
  /// points.
  /// </summary>
  internal SCINetworkManagement(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINetworkManagement_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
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

  public virtual void searchForZonePlayers() {
    sclibPINVOKE.SCINetworkManagement_searchForZonePlayers(swigCPtr);
  }

  public virtual void rebindNetworkSockets() {
    sclibPINVOKE.SCINetworkManagement_rebindNetworkSockets(swigCPtr);
  }

  public virtual void suspendNetworking() {
    sclibPINVOKE.SCINetworkManagement_suspendNetworking(swigCPtr);
  }

  public virtual void resumeNetworking() {
    sclibPINVOKE.SCINetworkManagement_resumeNetworking(swigCPtr);
  }

  public virtual SCNetworkState getNetworkState() {
    // Cast without a range check, so an unlisted native value becomes an unnamed SCNetworkState
    // value.
    SCNetworkState ret = (SCNetworkState)sclibPINVOKE.SCINetworkManagement_getNetworkState(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The byte array and ulDataSize go to native code as separate arguments. The size is forwarded
  /// exactly as the caller gives it rather than taken from the array.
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
