/*
 * Wraps a native Bluetooth accessory listener in a managed class. Each event method forwards to
 * its matching sclibPINVOKE entry point through the stored HandleRef. The constructors hand SCIObj
 * an upcast pointer and a destructor delegate, and the finalizer passes cleanup to
 * MarkObjectToBeFreed.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIBTAccessoryListener : SCIObj {
  /// <summary>
  /// Pointer typed for this class's entry points. The base class is given the upcast pointer
  /// instead, and the two values need not be equal.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIBTAccessoryListener(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBTAccessoryListener)) {
  }

  internal SCIBTAccessoryListener(IntPtr cPtr, bool cMemoryOwn, SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBTAccessoryListener_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // HandleRef keeps this wrapper reachable for the length of each P/Invoke call that uses it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBTAccessoryListener obj) {
    // A null wrapper reaches native code as a zero pointer instead of being dereferenced here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBTAccessoryListener() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void onBtAccessoryConnectionStateChanged(string deviceID, SCIBTDeviceState state) {
    // The enum crosses as its int value. If SWIGPendingException reports a pending exception after
    // the call, the retrieved exception is thrown to the caller here.
    sclibPINVOKE.SCIBTAccessoryListener_onBtAccessoryConnectionStateChanged(swigCPtr, deviceID, (int)state);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onDeviceScanDataReady() {
    sclibPINVOKE.SCIBTAccessoryListener_onDeviceScanDataReady(swigCPtr);
  }

  public virtual void onDeviceDiscovered(string deviceID, string deviceName, bool isBtPaired) {
    // The two strings and the flag are passed as given, with the same pending-exception check
    // afterwards.
    sclibPINVOKE.SCIBTAccessoryListener_onDeviceDiscovered(swigCPtr, deviceID, deviceName, isBtPaired);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onDevicePairingAttemptCompleted(string deviceID, string deviceName, SCIPairBTResult result) {
    // The result enum is converted to int before the call, as in
    // onBtAccessoryConnectionStateChanged.
    sclibPINVOKE.SCIBTAccessoryListener_onDevicePairingAttemptCompleted(swigCPtr, deviceID, deviceName, (int)result);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
