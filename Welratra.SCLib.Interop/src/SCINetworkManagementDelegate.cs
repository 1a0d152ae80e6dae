/*
 * Exposes a native network-management object to C#. It reports the current kind of connection as a
 * NetworkType and asks the native side to refresh the SSID. Calls go through the stored handle,
 * and lifetime follows the same upcast-and-finalize scheme as the other SCIObj wrappers.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCINetworkManagementDelegate : SCIObj {
  private HandleRef swigCPtr;

  internal SCINetworkManagementDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINetworkManagementDelegate)) {
  }

  internal SCINetworkManagementDelegate(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINetworkManagementDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINetworkManagementDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  ~SCINetworkManagementDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The members take the integers 0 through 5 in declaration order, so the native side must use
  /// the same numbering; for example, 4 maps to NetworkType_WIFI.
  /// </summary>
  public enum NetworkType {
    NetworkType_UNKNOWN,
    NetworkType_NONE,
    NetworkType_CONNECTED_UNKNOWN,
    NetworkType_CELL,
    NetworkType_WIFI,
    NetworkType_WIRED
  }

  public virtual SCINetworkManagementDelegate.NetworkType getNetworkType() {
    // The cast does not check its input, so an integer outside 0 to 5 becomes an unnamed
    // NetworkType value rather than an error.
    SCINetworkManagementDelegate.NetworkType ret = (SCINetworkManagementDelegate.NetworkType)sclibPINVOKE.SCINetworkManagementDelegate_getNetworkType(swigCPtr);
    return ret;
  }

  public virtual void refreshSSID(bool bShouldFireEvent) {
    sclibPINVOKE.SCINetworkManagementDelegate_refreshSSID(swigCPtr, bShouldFireEvent);
  }

}

}
