/*
 * Wraps a native Bluetooth accessory delegate object behind managed virtual methods, each of which
 * passes the stored native pointer to a matching sclibPINVOKE entry. The constructors give the
 * SCIObj base an upcast pointer but keep the pointer of this exact type in swigCPtr, and that
 * pointer is what every call here uses. Methods that take a string check SWIGPendingException
 * after the native call and rethrow any exception left pending.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIBTAccessoryDelegate : SCIObj {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until a native call that uses the pointer has returned.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIBTAccessoryDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBTAccessoryDelegate))
  {
  }

  /// <summary>
  /// The base gets the upcast pointer while swigCPtr keeps the original cPtr, and the two may
  /// differ; getNativeCPtr is overridden so that it returns the original.
  /// </summary>
  internal SCIBTAccessoryDelegate(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBTAccessoryDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBTAccessoryDelegate obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of the
    // call throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  ~SCIBTAccessoryDelegate() {
    MarkObjectToBeFreed();
  }


  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCIStringArray getConnectedDevices() {
    IntPtr cPtr = sclibPINVOKE.SCIBTAccessoryDelegate_getConnectedDevices(swigCPtr);
    // A zero pointer gives null; any other pointer is wrapped with the ownership flag set to true.
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual bool isDeviceBonded(string deviceID) {
    bool ret = sclibPINVOKE.SCIBTAccessoryDelegate_isDeviceBonded(swigCPtr, deviceID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool startDiscoveryScan() {
    bool ret = sclibPINVOKE.SCIBTAccessoryDelegate_startDiscoveryScan(swigCPtr);
    return ret;
  }

  public virtual bool stopDiscoveryScan() {
    bool ret = sclibPINVOKE.SCIBTAccessoryDelegate_stopDiscoveryScan(swigCPtr);
    return ret;
  }

  public virtual void requestPairing(string deviceID) {
    sclibPINVOKE.SCIBTAccessoryDelegate_requestPairing(swigCPtr, deviceID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void requestOSPairing() {
    sclibPINVOKE.SCIBTAccessoryDelegate_requestOSPairing(swigCPtr);
  }

  public virtual bool registerListener(SCIBTAccessoryListener pListener) {
    // getCPtr turns a null listener into a zero pointer, so native code sees null rather than a
    // managed exception being thrown.
    bool ret = sclibPINVOKE.SCIBTAccessoryDelegate_registerListener(swigCPtr, SCIBTAccessoryListener.getCPtr(pListener));
    return ret;
  }

  public virtual bool unregisterListener(SCIBTAccessoryListener pListener) {
    bool ret = sclibPINVOKE.SCIBTAccessoryDelegate_unregisterListener(swigCPtr, SCIBTAccessoryListener.getCPtr(pListener));
    return ret;
  }

  public virtual void shutdown() {
    sclibPINVOKE.SCIBTAccessoryDelegate_shutdown(swigCPtr);
  }

}

}
