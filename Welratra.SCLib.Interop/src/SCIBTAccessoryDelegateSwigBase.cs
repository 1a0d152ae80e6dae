/*
 * Lets a managed subclass implement the native accessory delegate. The public constructor creates
 * a native object and then connects callbacks. For each of the nine methods, reflection checks
 * whether a subclass overrides it, and only overridden methods get a delegate; the fields for the
 * others stay null when they are handed to native code. When native code calls a connected
 * callback, it lands in a SwigDirector method, which turns raw pointers into wrappers and calls
 * the virtual method, so the subclass override runs.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIBTAccessoryDelegateSwigBase : SCIBTAccessoryDelegate {
  /// <summary>
  /// This field hides the base field and holds the pointer to this derived native type, not the
  /// upcast one.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// These fields keep the delegates passed to native code referenced by this object, so a delegate
  /// is not collected while native code may still call through its function pointer.
  /// </summary>
  private SwigDelegateSCIBTAccessoryDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIBTAccessoryDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIBTAccessoryDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCIBTAccessoryDelegateSwigBase_3 swigDelegate3;
  private SwigDelegateSCIBTAccessoryDelegateSwigBase_4 swigDelegate4;
  private SwigDelegateSCIBTAccessoryDelegateSwigBase_5 swigDelegate5;
  private SwigDelegateSCIBTAccessoryDelegateSwigBase_6 swigDelegate6;
  private SwigDelegateSCIBTAccessoryDelegateSwigBase_7 swigDelegate7;
  private SwigDelegateSCIBTAccessoryDelegateSwigBase_8 swigDelegate8;

  internal SCIBTAccessoryDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBTAccessoryDelegateSwigBase))
  {
  }

  internal SCIBTAccessoryDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBTAccessoryDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBTAccessoryDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  ~SCIBTAccessoryDelegateSwigBase() {
    MarkObjectToBeFreed();
  }


  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The native object has to exist before SwigDirectorConnect runs, because it passes swigCPtr to
  /// the connect call.
  /// </summary>
  public SCIBTAccessoryDelegateSwigBase() : this(sclibPINVOKE.new_SCIBTAccessoryDelegateSwigBase(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("getConnectedDevices", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIBTAccessoryDelegateSwigBase_0(SwigDirectorgetConnectedDevices);
    if (SwigDerivedClassHasMethod("isDeviceBonded", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIBTAccessoryDelegateSwigBase_1(SwigDirectorisDeviceBonded);
    if (SwigDerivedClassHasMethod("startDiscoveryScan", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIBTAccessoryDelegateSwigBase_2(SwigDirectorstartDiscoveryScan);
    if (SwigDerivedClassHasMethod("stopDiscoveryScan", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIBTAccessoryDelegateSwigBase_3(SwigDirectorstopDiscoveryScan);
    if (SwigDerivedClassHasMethod("requestPairing", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIBTAccessoryDelegateSwigBase_4(SwigDirectorrequestPairing);
    if (SwigDerivedClassHasMethod("requestOSPairing", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIBTAccessoryDelegateSwigBase_5(SwigDirectorrequestOSPairing);
    if (SwigDerivedClassHasMethod("registerListener", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIBTAccessoryDelegateSwigBase_6(SwigDirectorregisterListener);
    if (SwigDerivedClassHasMethod("unregisterListener", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIBTAccessoryDelegateSwigBase_7(SwigDirectorunregisterListener);
    if (SwigDerivedClassHasMethod("shutdown", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCIBTAccessoryDelegateSwigBase_8(SwigDirectorshutdown);
    // Argument n is swigDelegate n, and its position must match the native connect signature; a
    // null argument means no override was found.
    sclibPINVOKE.SCIBTAccessoryDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8);
  }

  /// <summary>
  /// Looks up the method with these exact parameter types on the runtime type. The declaring type
  /// is a subclass of this class only if some subclass overrides the method. Example: a subclass
  /// that overrides only shutdown gives true for "shutdown" and false for the other eight names,
  /// because those resolve to declarations in SCIBTAccessoryDelegate, and IsSubclassOf is false for
  /// that class.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIBTAccessoryDelegateSwigBase));
    return hasDerivedMethod;
  }

  private IntPtr SwigDirectorgetConnectedDevices() {
    // getCPtr turns a null result into a zero handle, so native code receives a null pointer.
    IntPtr cptr = SCIStringArray.getCPtr(getConnectedDevices()).Handle;
    return cptr;
  }

  /// <summary>
  /// deviceID is marshalled from native code as a wide-character string.
  /// </summary>
  private bool SwigDirectorisDeviceBonded([MarshalAs(UnmanagedType.LPWStr)] string deviceID) {
    bool ret = isDeviceBonded(deviceID);
    return ret;
  }

  private bool SwigDirectorstartDiscoveryScan() {
    bool ret = startDiscoveryScan();
    return ret;
  }

  private bool SwigDirectorstopDiscoveryScan() {
    bool ret = stopDiscoveryScan();
    return ret;
  }

  private void SwigDirectorrequestPairing([MarshalAs(UnmanagedType.LPWStr)] string deviceID) {
    requestPairing(deviceID);
  }

  private void SwigDirectorrequestOSPairing() {
    requestOSPairing();
  }

  private bool SwigDirectorregisterListener(IntPtr pListener) {
    // A zero pointer becomes null; otherwise the listener is wrapped with the ownership flag set
    // to true before the virtual method is called.
    bool ret = registerListener((pListener == IntPtr.Zero) ? null : new SCIBTAccessoryListener(pListener, true));
    return ret;
  }

  private bool SwigDirectorunregisterListener(IntPtr pListener) {
    // Converts the listener the same way as SwigDirectorregisterListener.
    bool ret = unregisterListener((pListener == IntPtr.Zero) ? null : new SCIBTAccessoryListener(pListener, true));
    return ret;
  }

  private void SwigDirectorshutdown() {
    shutdown();
  }

  /// <summary>
  /// Parameter type arrays for the reflection lookup; array n matches the signature of method n and
  /// of delegate type n.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] {  };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes5 = new Type[] {  };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(SCIBTAccessoryListener) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(SCIBTAccessoryListener) };
  private static Type[] swigMethodTypes8 = new Type[] {  };
  /// <summary>
  /// Delegate types that mirror each native callback; listeners cross the boundary as raw IntPtr
  /// and device IDs as wide-character strings.
  /// </summary>
  public delegate IntPtr SwigDelegateSCIBTAccessoryDelegateSwigBase_0();
  public delegate bool SwigDelegateSCIBTAccessoryDelegateSwigBase_1([MarshalAs(UnmanagedType.LPWStr)] string deviceID);
  public delegate bool SwigDelegateSCIBTAccessoryDelegateSwigBase_2();
  public delegate bool SwigDelegateSCIBTAccessoryDelegateSwigBase_3();
  public delegate void SwigDelegateSCIBTAccessoryDelegateSwigBase_4([MarshalAs(UnmanagedType.LPWStr)] string deviceID);
  public delegate void SwigDelegateSCIBTAccessoryDelegateSwigBase_5();
  public delegate bool SwigDelegateSCIBTAccessoryDelegateSwigBase_6(IntPtr pListener);
  public delegate bool SwigDelegateSCIBTAccessoryDelegateSwigBase_7(IntPtr pListener);
  public delegate void SwigDelegateSCIBTAccessoryDelegateSwigBase_8();

}

}
