/*
 * Wraps a native Wi-Fi setup delegate so that a managed subclass can override its ten virtual
 * methods, which native code then calls back through delegates. The public constructor creates and
 * owns the native object. The director connect step then passes native code a delegate for each
 * overridden method and null for the rest. Native calls arrive on the private trampolines, which
 * turn raw pointers into wrappers and take strings as UTF-16 before calling the virtual method.
 * Three of the managed-to-native calls rethrow exceptions left pending by the native side.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIWifiSetupDelegate : NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// These stay null for methods no subclass overrides. Storing them here keeps the callbacks that
  /// native code holds reachable while the wrapper lives.
  /// </summary>
  private SwigDelegateSCIWifiSetupDelegate_0 swigDelegate0;
  private SwigDelegateSCIWifiSetupDelegate_1 swigDelegate1;
  private SwigDelegateSCIWifiSetupDelegate_2 swigDelegate2;
  private SwigDelegateSCIWifiSetupDelegate_3 swigDelegate3;
  private SwigDelegateSCIWifiSetupDelegate_4 swigDelegate4;
  private SwigDelegateSCIWifiSetupDelegate_5 swigDelegate5;
  private SwigDelegateSCIWifiSetupDelegate_6 swigDelegate6;
  private SwigDelegateSCIWifiSetupDelegate_7 swigDelegate7;
  private SwigDelegateSCIWifiSetupDelegate_8 swigDelegate8;
  private SwigDelegateSCIWifiSetupDelegate_9 swigDelegate9;

  internal SCIWifiSetupDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIWifiSetupDelegate) {
  }

  internal SCIWifiSetupDelegate(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // Only an owning wrapper registers the pointer with its destructor.
    if (cMemoryOwn) {
      NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(SCIWifiSetupDelegate obj) {
    // A null wrapper maps to a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   public virtual IntPtr getNativeCPtr() { 
     return swigCPtr.Handle; 
   }

  public void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      // Clearing the flag first and zeroing the handle make repeated Dispose calls and a later
      // finalizer run do nothing.
      if (swigCMemOwn) {
        swigCMemOwn = false;
        NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SCIWifiSetupDelegate() {
    MarkObjectToBeFreed();
  }
  
  protected virtual void MarkObjectToBeFreed() {
    // The lock and the inner check let only one concurrent caller of this method mark a given
    // pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The SSID, passphrase, timeout and the listener's native pointer (zero for null) go straight to
  /// the native call.
  /// </summary>
  public virtual void setSSID(string SSID, string wifiPassphrase, uint timeout, SCIWifiListener pListener) {
    sclibPINVOKE.SCIWifiSetupDelegate_setSSID(swigCPtr, SSID, wifiPassphrase, timeout, SCIWifiListener.getCPtr(pListener));
    // If an exception was recorded as pending during the native call, it is retrieved and thrown
    // here. Only setSSID, cancelSSIDJoin and removeSSID make this check.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void cancelSSIDJoin(string SSID) {
    sclibPINVOKE.SCIWifiSetupDelegate_cancelSSIDJoin(swigCPtr, SSID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeSSID(string SSID) {
    sclibPINVOKE.SCIWifiSetupDelegate_removeSSID(swigCPtr, SSID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void clearListener() {
    sclibPINVOKE.SCIWifiSetupDelegate_clearListener(swigCPtr);
  }

  public virtual bool canPerformScan() {
    bool ret = sclibPINVOKE.SCIWifiSetupDelegate_canPerformScan(swigCPtr);
    return ret;
  }

  public virtual bool performScan(SCIWifiListener pListener) {
    bool ret = sclibPINVOKE.SCIWifiSetupDelegate_performScan(swigCPtr, SCIWifiListener.getCPtr(pListener));
    return ret;
  }

  public virtual bool isWifiConnected() {
    bool ret = sclibPINVOKE.SCIWifiSetupDelegate_isWifiConnected(swigCPtr);
    return ret;
  }

  public virtual void getWifiInfo(SCIPropertyBag pBag, bool bForceRefresh) {
    sclibPINVOKE.SCIWifiSetupDelegate_getWifiInfo(swigCPtr, SCIPropertyBag.getCPtr(pBag), bForceRefresh);
  }

  public virtual SCIStringArray getSavedAPs() {
    IntPtr cPtr = sclibPINVOKE.SCIWifiSetupDelegate_getSavedAPs(swigCPtr);
    // A zero pointer yields null. Otherwise the returned wrapper owns the native array and
    // registers it for destruction.
    SCIStringArray ret = (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    return ret;
  }

  public virtual void removeSavedAPs(SCIStringArray stringArray) {
    sclibPINVOKE.SCIWifiSetupDelegate_removeSavedAPs(swigCPtr, SCIStringArray.getCPtr(stringArray));
  }

  /// <summary>
  /// Creates and owns a fresh native object, then connects the director, which needs swigCPtr
  /// already set.
  /// </summary>
  public SCIWifiSetupDelegate() : this(sclibPINVOKE.new_SCIWifiSetupDelegate(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("setSSID", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIWifiSetupDelegate_0(SwigDirectorsetSSID);
    if (SwigDerivedClassHasMethod("cancelSSIDJoin", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIWifiSetupDelegate_1(SwigDirectorcancelSSIDJoin);
    if (SwigDerivedClassHasMethod("removeSSID", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIWifiSetupDelegate_2(SwigDirectorremoveSSID);
    if (SwigDerivedClassHasMethod("clearListener", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIWifiSetupDelegate_3(SwigDirectorclearListener);
    if (SwigDerivedClassHasMethod("canPerformScan", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIWifiSetupDelegate_4(SwigDirectorcanPerformScan);
    if (SwigDerivedClassHasMethod("performScan", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIWifiSetupDelegate_5(SwigDirectorperformScan);
    if (SwigDerivedClassHasMethod("isWifiConnected", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIWifiSetupDelegate_6(SwigDirectorisWifiConnected);
    if (SwigDerivedClassHasMethod("getWifiInfo", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIWifiSetupDelegate_7(SwigDirectorgetWifiInfo);
    if (SwigDerivedClassHasMethod("getSavedAPs", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCIWifiSetupDelegate_8(SwigDirectorgetSavedAPs);
    if (SwigDerivedClassHasMethod("removeSavedAPs", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCIWifiSetupDelegate_9(SwigDirectorremoveSavedAPs);
    // All ten delegates are passed in slot order, including the null ones for methods that no
    // subclass overrides.
    sclibPINVOKE.SCIWifiSetupDelegate_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Finds the instance method with exactly these parameter types, public or not. It counts as
    // overridden only when its declaring type is a strict subclass. Example: a subclass overriding
    // performScan and isWifiConnected sets swigDelegate5 and swigDelegate6 and leaves the other
    // eight null.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIWifiSetupDelegate));
    return hasDerivedMethod;
  }

  /// <summary>
  /// LPWStr marshals the incoming native strings as UTF-16. A zero listener pointer becomes null;
  /// any other is wrapped with ownership true.
  /// </summary>
  private void SwigDirectorsetSSID([MarshalAs(UnmanagedType.LPWStr)] string SSID, [MarshalAs(UnmanagedType.LPWStr)] string wifiPassphrase, uint timeout, IntPtr pListener) {
    setSSID(SSID, wifiPassphrase, timeout, pListener == IntPtr.Zero ? null : new SCIWifiListener(pListener, true));
  }

  private void SwigDirectorcancelSSIDJoin([MarshalAs(UnmanagedType.LPWStr)] string SSID) {
    cancelSSIDJoin(SSID);
  }

  private void SwigDirectorremoveSSID([MarshalAs(UnmanagedType.LPWStr)] string SSID) {
    removeSSID(SSID);
  }

  private void SwigDirectorclearListener() {
    clearListener();
  }

  private bool SwigDirectorcanPerformScan() {
    return canPerformScan();
  }

  private bool SwigDirectorperformScan(IntPtr pListener) {
    return performScan(pListener == IntPtr.Zero ? null : new SCIWifiListener(pListener, true));
  }

  private bool SwigDirectorisWifiConnected() {
    return isWifiConnected();
  }

  private void SwigDirectorgetWifiInfo(IntPtr pBag, bool bForceRefresh) {
    // A zero bag pointer becomes null; any other is wrapped with ownership true before getWifiInfo
    // runs.
    getWifiInfo(pBag == IntPtr.Zero ? null : new SCIPropertyBag(pBag, true), bForceRefresh);
  }

  private IntPtr SwigDirectorgetSavedAPs() {
    // Returns the native pointer of the override's array; a null result becomes zero through
    // getCPtr.
    return SCIStringArray.getCPtr(getSavedAPs()).Handle;
  }

  private void SwigDirectorremoveSavedAPs(IntPtr stringArray) {
    // Uses the same null handling and ownership-true wrapping as the other pointer arguments.
    removeSavedAPs(stringArray == IntPtr.Zero ? null : new SCIStringArray(stringArray, true));
  }

  /// <summary>
  /// Exact parameter signatures used by SwigDerivedClassHasMethod; the empty arrays select the
  /// parameterless overloads.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(string), typeof(string), typeof(uint), typeof(SCIWifiListener) };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(string) };
  private static Type[] swigMethodTypes3 = new Type[]{  };
  private static Type[] swigMethodTypes4 = new Type[]{  };
  private static Type[] swigMethodTypes5 = new Type[]{ typeof(SCIWifiListener) };
  private static Type[] swigMethodTypes6 = new Type[]{  };
  private static Type[] swigMethodTypes7 = new Type[]{ typeof(SCIPropertyBag), typeof(bool) };
  private static Type[] swigMethodTypes8 = new Type[]{  };
  private static Type[] swigMethodTypes9 = new Type[]{ typeof(SCIStringArray) };
  /// <summary>
  /// Native-facing signatures: strings travel as UTF-16 and wrapper objects as raw IntPtr values.
  /// </summary>
  public delegate void SwigDelegateSCIWifiSetupDelegate_0([MarshalAs(UnmanagedType.LPWStr)] string SSID, [MarshalAs(UnmanagedType.LPWStr)] string wifiPassphrase, uint timeout, IntPtr pListener);
  public delegate void SwigDelegateSCIWifiSetupDelegate_1([MarshalAs(UnmanagedType.LPWStr)] string SSID);
  public delegate void SwigDelegateSCIWifiSetupDelegate_2([MarshalAs(UnmanagedType.LPWStr)] string SSID);
  public delegate void SwigDelegateSCIWifiSetupDelegate_3();
  public delegate bool SwigDelegateSCIWifiSetupDelegate_4();
  public delegate bool SwigDelegateSCIWifiSetupDelegate_5(IntPtr pListener);
  public delegate bool SwigDelegateSCIWifiSetupDelegate_6();
  public delegate void SwigDelegateSCIWifiSetupDelegate_7(IntPtr pBag, bool bForceRefresh);
  public delegate IntPtr SwigDelegateSCIWifiSetupDelegate_8();
  public delegate void SwigDelegateSCIWifiSetupDelegate_9(IntPtr stringArray);
 
}

}
