/*
 * Managed wrapper over a native classic-Bluetooth connection manager. Queries about the connected
 * device and brand checks go to sclibPINVOKE through the stored HandleRef. Event sinks are
 * attached or detached by passing their native pointers. Lifetime uses the SCIObj pattern of
 * upcast pointer, destructor delegate and MarkObjectToBeFreed driven by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIBTClassicConnectionManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCIBTClassicConnectionManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBTClassicConnectionManager)) {
  }

  internal SCIBTClassicConnectionManager(IntPtr cPtr, bool cMemoryOwn, SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBTClassicConnectionManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // HandleRef keeps this wrapper reachable while a P/Invoke call is using its pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBTClassicConnectionManager obj) {
    // A null wrapper maps to a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBTClassicConnectionManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isConnectedToWelratraDevice() {
    // Read from native code on every call; no state is held on the managed side.
    bool ret = sclibPINVOKE.SCIBTClassicConnectionManager_isConnectedToWelratraDevice(swigCPtr);
    return ret;
  }

  public virtual string getConnectedDevicePartialSerialNumber() {
    string ret = sclibPINVOKE.SCIBTClassicConnectionManager_getConnectedDevicePartialSerialNumber(swigCPtr);
    return ret;
  }

  public virtual string getConnectedDeviceShortName() {
    string ret = sclibPINVOKE.SCIBTClassicConnectionManager_getConnectedDeviceShortName(swigCPtr);
    return ret;
  }

  public virtual bool isWelratraDevice(string deviceName, string deviceID) {
    // The two-argument overload has its own native entry point. A pending exception reported after
    // the call is thrown before the result is returned.
    bool ret = sclibPINVOKE.SCIBTClassicConnectionManager_isWelratraDevice__SWIG_0(swigCPtr, deviceName, deviceID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isWelratraDevice(string deviceName) {
    // The name-only overload uses a separate entry point and the same exception check.
    bool ret = sclibPINVOKE.SCIBTClassicConnectionManager_isWelratraDevice__SWIG_1(swigCPtr, deviceName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // The sink is passed by its native pointer through SCIEventSink.getCPtr, so a null sink
    // arrives as zero.
    sclibPINVOKE.SCIBTClassicConnectionManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    // Uses the same pointer conversion as subscribe.
    sclibPINVOKE.SCIBTClassicConnectionManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
