/*
 * Managed view of a native classic-Bluetooth connection provider. The state queries, device names
 * and callback registration all pass through sclibPINVOKE with the stored HandleRef. Lifetime uses
 * the same SCIObj pattern as the sibling wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIBTClassicConnectionProvider : SCIObj {
  private HandleRef swigCPtr;

  internal SCIBTClassicConnectionProvider(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBTClassicConnectionProvider)) {
  }

  /// <summary>
  /// The base gets the upcast pointer, and swigCPtr keeps the one typed for this class.
  /// </summary>
  internal SCIBTClassicConnectionProvider(IntPtr cPtr, bool cMemoryOwn, SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBTClassicConnectionProvider_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBTClassicConnectionProvider obj) {
    // A null wrapper becomes a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBTClassicConnectionProvider() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isConnectedToWelratraDevice() {
    bool ret = sclibPINVOKE.SCIBTClassicConnectionProvider_isConnectedToWelratraDevice(swigCPtr);
    return ret;
  }

  public virtual bool isPlaying() {
    bool ret = sclibPINVOKE.SCIBTClassicConnectionProvider_isPlaying(swigCPtr);
    return ret;
  }

  public virtual string getDeviceName() {
    // The string comes back from the native call each time; nothing is stored here.
    string ret = sclibPINVOKE.SCIBTClassicConnectionProvider_getDeviceName(swigCPtr);
    return ret;
  }

  public virtual string getDeviceUID() {
    string ret = sclibPINVOKE.SCIBTClassicConnectionProvider_getDeviceUID(swigCPtr);
    return ret;
  }

  public virtual string getSourceDeviceName() {
    string ret = sclibPINVOKE.SCIBTClassicConnectionProvider_getSourceDeviceName(swigCPtr);
    return ret;
  }

  public virtual void setCallback(SCIBTClassicConnectionCallback pCallback) {
    // Passes the pointer held at the SCIBTClassicConnectionCallback level of the wrapper. A null
    // callback is sent as zero.
    sclibPINVOKE.SCIBTClassicConnectionProvider_setCallback(swigCPtr, SCIBTClassicConnectionCallback.getCPtr(pCallback));
  }

}

}
