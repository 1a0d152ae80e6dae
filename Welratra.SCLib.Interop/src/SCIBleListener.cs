/*
 * Managed proxy for a native BLE listener. Each event method forwards its arguments to the native
 * object through swigCPtr, and onAdvertisement and onReceivedData also rethrow any exception left
 * pending by the native call.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIBleListener : SCIObj {
  private HandleRef swigCPtr;

  internal SCIBleListener(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBleListener)) {
  }

  /// <summary>
  /// The base gets the upcast pointer while swigCPtr keeps the original.
  /// SwigDirectorregisterListener builds these wrappers with cMemoryOwn true.
  /// </summary>
  internal SCIBleListener(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBleListener_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBleListener obj) {
    // A null listener yields a zero handle, which the registerListener and unregisterListener
    // wrappers pass straight to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBleListener() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void onConnectionUpdated(bool bIsConnected) {
    sclibPINVOKE.SCIBleListener_onConnectionUpdated(swigCPtr, bIsConnected);
  }

  public virtual void onAdvertisement(string UUID, string LocalName, DirectByteBuffer mfgData, bool isConnectable, int rssi) {
    // mfgData travels as its native pointer via DirectByteBuffer.getCPtr. The pending-exception
    // check afterwards turns an error raised during the native call into a managed throw.
    sclibPINVOKE.SCIBleListener_onAdvertisement(swigCPtr, UUID, LocalName, DirectByteBuffer.getCPtr(mfgData), isConnectable, rssi);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onReceivedData(DirectByteBuffer receivedPacket) {
    sclibPINVOKE.SCIBleListener_onReceivedData(swigCPtr, DirectByteBuffer.getCPtr(receivedPacket));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onSubscriptionStateUpdated(bool bIsSubscribed) {
    sclibPINVOKE.SCIBleListener_onSubscriptionStateUpdated(swigCPtr, bIsSubscribed);
  }

  public virtual void onGATTServiceCreated(bool bSuccess) {
    sclibPINVOKE.SCIBleListener_onGATTServiceCreated(swigCPtr, bSuccess);
  }

}

}
