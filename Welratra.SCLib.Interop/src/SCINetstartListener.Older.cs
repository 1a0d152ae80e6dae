/*
 * Wraps a native listener for network-start events. Each on* method forwards its event and
 * arguments to the native implementation through the stored handle, and construction, pointer
 * handling and finalization follow the same ownership pattern as the other wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCINetstartListener : SCIObj {
  private HandleRef swigCPtr;

  internal SCINetstartListener(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINetstartListener)) {
  }

  /// <summary>
  /// The base receives the upcast pointer, while swigCPtr keeps the original one for the listener
  /// entry points.
  /// </summary>
  internal SCINetstartListener(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINetstartListener_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null listener becomes a zero handle, which native code receives as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SCINetstartListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCINetstartListener() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void onSonosnetPasswordReset() {
    sclibPINVOKE.SCINetstartListener_onSonosnetPasswordReset(swigCPtr);
  }

  public virtual void onSonosnetOptionChange(bool newOption) {
    sclibPINVOKE.SCINetstartListener_onSonosnetOptionChange(swigCPtr, newOption);
  }

  public virtual void onDeviceDiscoveryWaiting() {
    sclibPINVOKE.SCINetstartListener_onDeviceDiscoveryWaiting(swigCPtr);
  }

  public virtual void onJoinFail() {
    sclibPINVOKE.SCINetstartListener_onJoinFail(swigCPtr);
  }

  public virtual void onJoinComplete() {
    sclibPINVOKE.SCINetstartListener_onJoinComplete(swigCPtr);
  }

  public virtual void onNetParamsAcquired(string hhid, string password, int channel) {
    sclibPINVOKE.SCINetstartListener_onNetParamsAcquired(swigCPtr, hhid, password, channel);
    // onNetParamsAcquired is the only method here that takes strings, and the only one that checks
    // afterwards for a pending native exception and rethrows it.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
