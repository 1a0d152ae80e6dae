/*
 * Wraps a native Wi-Fi listener, forwarding scan results and completion notifications to
 * sclibPINVOKE entry points through the stored native handle.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIWifiListener : SCIObj {
  private HandleRef swigCPtr;

  internal SCIWifiListener(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWifiListener))
  {
  }

  internal SCIWifiListener(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWifiListener_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIWifiListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
        return swigCPtr.Handle;
  }


  ~SCIWifiListener() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// A null array reaches native code as a zero pointer through SCIStringArray.getCPtr.
  /// </summary>
  public virtual void setScanResult(SCIStringArray sScanResult) {
    sclibPINVOKE.SCIWifiListener_setScanResult(swigCPtr, SCIStringArray.getCPtr(sScanResult));
  }

  /// <summary>
  /// The enum is sent as its underlying int value; only this method here checks for, and rethrows,
  /// an exception recorded by the native side.
  /// </summary>
  public virtual void onJoinSsidCompleted(string sSSID, SCIJoinSsidResult result) {
    sclibPINVOKE.SCIWifiListener_onJoinSsidCompleted(swigCPtr, sSSID, (int)result);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is passed as an int cast of the enum, with no pending-exception check afterwards.
  /// </summary>
  public virtual void onAccessoryConfigurationCompleted(SCIWacResult result) {
    sclibPINVOKE.SCIWifiListener_onAccessoryConfigurationCompleted(swigCPtr, (int)result);
  }

}

}
