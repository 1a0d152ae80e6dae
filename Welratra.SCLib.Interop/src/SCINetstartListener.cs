namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

/// <summary>
/// This interface allows you to get NetStart callbacks telling you about the
/// progress of the various tasks that must be performed to get a product brand
/// new to a point on the network where it can join the house.
/// </summary>
public class SCINetstartListener : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Uses the listener's own native destructor, so an owned instance frees the native object with
  /// its real type.
  /// </summary>
  internal SCINetstartListener(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINetstartListener)) {
  }

  /// <summary>
  /// The base receives the upcast pointer while this class keeps the original, because the two may
  /// differ under native inheritance.
  /// </summary>
  internal SCINetstartListener(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINetstartListener_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINetstartListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  ~SCINetstartListener() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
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

  /// <summary>
  /// Throws here if the native side recorded an exception while the strings were marshalled or the
  /// call ran.
  /// </summary>
  public virtual void onNetParamsAcquired(string hhid, int channel) {
    sclibPINVOKE.SCINetstartListener_onNetParamsAcquired(swigCPtr, hhid, channel);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onSonosnetPasswordReset() {
    sclibPINVOKE.SCINetstartListener_onSonosnetPasswordReset(swigCPtr);
  }

  public virtual void onSonosnetOptionChange(bool newOption) {
    sclibPINVOKE.SCINetstartListener_onSonosnetOptionChange(swigCPtr, newOption);
  }

}

}
