/*
 * Managed proxy for a native BLE peripheral delegate that covers advertising, the secure-pairing
 * flag and listener registration. Each call forwards to the native object through swigCPtr.
 * SCIBlePeripheralDelegateSwigBase derives from this class so that native code can reach C#
 * overrides of these virtual methods.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIBlePeripheralDelegate : SCIObj {
  private HandleRef swigCPtr;

  internal SCIBlePeripheralDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBlePeripheralDelegate)) {
  }

  /// <summary>
  /// The base receives the upcast pointer, while swigCPtr keeps this type's own pointer for the
  /// calls below.
  /// </summary>
  internal SCIBlePeripheralDelegate(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBlePeripheralDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBlePeripheralDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBlePeripheralDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void initPeripheral() {
    sclibPINVOKE.SCIBlePeripheralDelegate_initPeripheral(swigCPtr);
  }

  public virtual void tryStartAdvertising(string sLocalDeviceUUID) {
    // Unlike the other calls in this class, this one checks for a pending exception afterwards and
    // rethrows it as a managed exception.
    sclibPINVOKE.SCIBlePeripheralDelegate_tryStartAdvertising(swigCPtr, sLocalDeviceUUID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void tryStopAdvertising() {
    sclibPINVOKE.SCIBlePeripheralDelegate_tryStopAdvertising(swigCPtr);
  }

  public virtual void setRequireSecurePairing(bool bRequireSecurePairing) {
    sclibPINVOKE.SCIBlePeripheralDelegate_setRequireSecurePairing(swigCPtr, bRequireSecurePairing);
  }

  public virtual bool getRequireSecurePairing() {
    return sclibPINVOKE.SCIBlePeripheralDelegate_getRequireSecurePairing(swigCPtr);
  }

  /// <summary>
  /// A null listener is sent as a zero pointer via SCIBleListener.getCPtr, and the returned bool
  /// comes straight from the native side.
  /// </summary>
  public virtual bool registerListener(SCIBleListener pListener) {
    return sclibPINVOKE.SCIBlePeripheralDelegate_registerListener(swigCPtr, SCIBleListener.getCPtr(pListener));
  }

  public virtual bool unregisterListener(SCIBleListener pListener) {
    return sclibPINVOKE.SCIBlePeripheralDelegate_unregisterListener(swigCPtr, SCIBleListener.getCPtr(pListener));
  }

  /// <summary>
  /// Forwards to the native shutdown with no pending-exception check, like most calls here.
  /// </summary>
  public virtual void shutdown() {
    sclibPINVOKE.SCIBlePeripheralDelegate_shutdown(swigCPtr);
  }

}

}
