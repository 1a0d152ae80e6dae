/*
 * Wraps a native Wi-Fi delegate object in a managed class whose methods each forward to a matching
 * sclibPINVOKE entry point, passing the stored native handle as the first argument. Construction
 * hands an upcast pointer, an ownership flag and a destructor callback to SCIObj, while this class
 * keeps the unconverted pointer for its own calls. The joinSSID, leaveSSID and
 * launchAccessoryConfiguration wrappers check afterwards for an exception recorded by the native
 * side and rethrow it in managed code; the query and scan methods return the native result
 * directly.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIWifiDelegate : SCIObj {
  /// <summary>
  /// Pointer to the native object as its own type, as taken by the SCIWifiDelegate_ entry points;
  /// wrapping it in a HandleRef keeps this wrapper reachable while a call that receives it is
  /// running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Uses delete_SCIWifiDelegate as the destructor callback when none is given.
  /// </summary>
  internal SCIWifiDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWifiDelegate))
  {
  }

  /// <summary>
  /// The base receives the pointer converted by SCIWifiDelegate_SWIGUpcast, whereas swigCPtr keeps
  /// the pointer exactly as passed in.
  /// </summary>
  internal SCIWifiDelegate(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWifiDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a HandleRef holding IntPtr.Zero, so native code receives a null pointer
  /// instead of this method throwing.
  /// </summary>
  internal static HandleRef getCPtr(SCIWifiDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
        return swigCPtr.Handle;
  }


  ~SCIWifiDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool canJoinSSIDs() {
    bool ret = sclibPINVOKE.SCIWifiDelegate_canJoinSSIDs(swigCPtr);
    return ret;
  }

  /// <summary>
  /// iTimeout is passed through unchanged; the two-argument overload below calls a separate entry
  /// point rather than supplying a default here. An exception stored by the native side during the
  /// call is retrieved and thrown afterwards.
  /// </summary>
  public virtual void joinSSID(string sSSID, string sWifiPassphrase, uint iTimeout) {
    sclibPINVOKE.SCIWifiDelegate_joinSSID__SWIG_0(swigCPtr, sSSID, sWifiPassphrase, iTimeout);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void joinSSID(string sSSID, string sWifiPassphrase) {
    sclibPINVOKE.SCIWifiDelegate_joinSSID__SWIG_1(swigCPtr, sSSID, sWifiPassphrase);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void leaveSSID(string SSID) {
    sclibPINVOKE.SCIWifiDelegate_leaveSSID(swigCPtr, SSID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null listener is sent as a zero pointer through SCIWifiListener.getCPtr; the bool comes
  /// straight from the native call.
  /// </summary>
  public virtual bool registerListener(SCIWifiListener pListener) {
    bool ret = sclibPINVOKE.SCIWifiDelegate_registerListener(swigCPtr, SCIWifiListener.getCPtr(pListener));
    return ret;
  }

  public virtual bool unregisterListener(SCIWifiListener pListener) {
    bool ret = sclibPINVOKE.SCIWifiDelegate_unregisterListener(swigCPtr, SCIWifiListener.getCPtr(pListener));
    return ret;
  }

  public virtual bool canStartScan() {
    bool ret = sclibPINVOKE.SCIWifiDelegate_canStartScan(swigCPtr);
    return ret;
  }

  public virtual bool startScan(bool bClearOldAPs) {
    bool ret = sclibPINVOKE.SCIWifiDelegate_startScan__SWIG_0(swigCPtr, bClearOldAPs);
    return ret;
  }

  public virtual bool startScan() {
    bool ret = sclibPINVOKE.SCIWifiDelegate_startScan__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual void stopScan() {
    sclibPINVOKE.SCIWifiDelegate_stopScan(swigCPtr);
  }

  public virtual bool isWifiConnected() {
    bool ret = sclibPINVOKE.SCIWifiDelegate_isWifiConnected(swigCPtr);
    return ret;
  }

  public virtual string getCurrentSSID() {
    string ret = sclibPINVOKE.SCIWifiDelegate_getCurrentSSID(swigCPtr);
    return ret;
  }

  public virtual string getCurrentBSSID() {
    string ret = sclibPINVOKE.SCIWifiDelegate_getCurrentBSSID(swigCPtr);
    return ret;
  }

  public virtual bool getConnectionOpen() {
    bool ret = sclibPINVOKE.SCIWifiDelegate_getConnectionOpen(swigCPtr);
    return ret;
  }

  public virtual bool canConfigureAccessories() {
    bool ret = sclibPINVOKE.SCIWifiDelegate_canConfigureAccessories(swigCPtr);
    return ret;
  }

  public virtual void launchAccessoryConfiguration(string sSSID) {
    sclibPINVOKE.SCIWifiDelegate_launchAccessoryConfiguration(swigCPtr, sSSID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
