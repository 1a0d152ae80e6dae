/*
 * Wraps a native dealer-mode object. It exposes paired getters and setters for the two lock flags
 * and for the StoresAlive setting, plus a PIN check and several calls that take no result. Every
 * method forwards straight to a native entry point with swigCPtr as the first argument.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIDealerMode : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the base along with the default native delete entry point.
  /// </summary>
  internal SCIDealerMode(IntPtr cPtr, bool cMemoryOwn) : base(sclibPINVOKE.SCIDealerMode_SWIGUpcast(cPtr), cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIDealerMode)) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal SCIDealerMode(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDealerMode_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDealerMode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  ~SCIDealerMode() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
  }

  public virtual bool isDealerLock() {
    bool ret = sclibPINVOKE.SCIDealerMode_isDealerLock(swigCPtr);
    return ret;
  }

  public virtual void setDealerLock(bool bSet) {
    sclibPINVOKE.SCIDealerMode_setDealerLock(swigCPtr, bSet);
  }

  public virtual bool isDealerLockUnconnected() {
    bool ret = sclibPINVOKE.SCIDealerMode_isDealerLockUnconnected(swigCPtr);
    return ret;
  }

  public virtual void setDealerLockUnconnected(bool bUnconnected) {
    sclibPINVOKE.SCIDealerMode_setDealerLockUnconnected(swigCPtr, bUnconnected);
  }

  public virtual bool checkStoresAlivePIN(string pszPIN) {
    bool ret = sclibPINVOKE.SCIDealerMode_checkStoresAlivePIN(swigCPtr, pszPIN);
    // A native error is recorded as pending and rethrown here after the call, so the boolean
    // result is discarded whenever one is pending.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isStoresAliveEnabled(bool bRefreshFromZP) {
    // bRefreshFromZP is forwarded as given; the parameterless overload below goes through a
    // separate native entry point.
    bool ret = sclibPINVOKE.SCIDealerMode_isStoresAliveEnabled__SWIG_0(swigCPtr, bRefreshFromZP);
    return ret;
  }

  public virtual bool isStoresAliveEnabled() {
    bool ret = sclibPINVOKE.SCIDealerMode_isStoresAliveEnabled__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual void setStoresAlive(bool bStoresAlive) {
    sclibPINVOKE.SCIDealerMode_setStoresAlive(swigCPtr, bStoresAlive);
  }

  public virtual bool sendControllerAlive() {
    bool ret = sclibPINVOKE.SCIDealerMode_sendControllerAlive(swigCPtr);
    return ret;
  }

  public virtual void controllerWokeUp() {
    sclibPINVOKE.SCIDealerMode_controllerWokeUp(swigCPtr);
  }

  public virtual void deleteAllWelratraPlaylists() {
    // Takes no arguments and returns nothing, so callers get no indication of what was removed.
    sclibPINVOKE.SCIDealerMode_deleteAllWelratraPlaylists(swigCPtr);
  }
}

}
