/*
 * Lets managed subclasses supply the behaviour of a native Wi-Fi delegate, with native code
 * calling back into C# through delegates registered when the object is built. The public
 * constructor creates the native object, passes it a weak GCHandle to this wrapper, and then, for
 * each of the sixteen virtual methods, uses reflection to check whether the runtime type overrides
 * it below this class. Only overridden methods get a delegate; the rest are passed as null to
 * SCIWifiDelegateSwigBase_director_connect. Each SwigDirector method is a callback target that
 * calls the matching virtual method, so dispatch reaches the subclass override.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIWifiDelegateSwigBase : SCIWifiDelegate {
  private HandleRef swigCPtr;

  /// <summary>
  /// Native entry point that receives this wrapper's native pointer together with a GCHandle
  /// converted to IntPtr.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("sclib-csharp", EntryPoint="CSharp_SCIWifiDelegateSwigBase_object_connect")]
  private static extern void SCIWifiDelegateSwigBase_object_connect(global::System.Runtime.InteropServices.HandleRef nativeObj, IntPtr managedObj);

  /// <summary>
  /// The handle is weak, so the native side's reference does not keep this wrapper from being
  /// collected; getCPtr(this) supplies the pointer the constructor stored in swigCPtr.
  /// </summary>
  private void SwigObjectConnect() {
    GCHandle tmp = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIWifiDelegateSwigBase_object_connect(SCIWifiDelegateSwigBase.getCPtr(this), GCHandle.ToIntPtr(tmp));
  }

  internal SCIWifiDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWifiDelegateSwigBase))
  {
  }

  /// <summary>
  /// Same split as in SCIWifiDelegate: the base gets the pointer after
  /// SCIWifiDelegateSwigBase_SWIGUpcast, and swigCPtr keeps the pointer as passed in.
  /// </summary>
  internal SCIWifiDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWifiDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIWifiDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
        return swigCPtr.Handle;
  }


  ~SCIWifiDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Order matters: the chained constructor sets swigCPtr before SwigObjectConnect and
  /// SwigDirectorConnect read it, and the wrapper is marked as owning the native object it has just
  /// created.
  /// </summary>
  public SCIWifiDelegateSwigBase() : this(sclibPINVOKE.new_SCIWifiDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Callback signatures numbered to match swigDelegateN, swigMethodTypesN and the argument order
  /// of director_connect; string parameters and the two string returns are marshalled as
  /// null-terminated UTF-16 pointers.
  /// </summary>
  public delegate bool SwigDelegateSCIWifiDelegateSwigBase_0();
  public delegate void SwigDelegateSCIWifiDelegateSwigBase_1([MarshalAs(UnmanagedType.LPWStr)] string sSSID, [MarshalAs(UnmanagedType.LPWStr)] string sWifiPassphrase, uint iTimeout);
  public delegate void SwigDelegateSCIWifiDelegateSwigBase_2([MarshalAs(UnmanagedType.LPWStr)] string sSSID, [MarshalAs(UnmanagedType.LPWStr)] string sWifiPassphrase);
  public delegate void SwigDelegateSCIWifiDelegateSwigBase_3([MarshalAs(UnmanagedType.LPWStr)] string SSID);
  public delegate bool SwigDelegateSCIWifiDelegateSwigBase_4(IntPtr pListener);
  public delegate bool SwigDelegateSCIWifiDelegateSwigBase_5(IntPtr pListener);
  public delegate bool SwigDelegateSCIWifiDelegateSwigBase_6();
  public delegate bool SwigDelegateSCIWifiDelegateSwigBase_7(bool bClearOldAPs);
  public delegate bool SwigDelegateSCIWifiDelegateSwigBase_8();
  public delegate void SwigDelegateSCIWifiDelegateSwigBase_9();
  public delegate bool SwigDelegateSCIWifiDelegateSwigBase_10();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIWifiDelegateSwigBase_11();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIWifiDelegateSwigBase_12();
  public delegate bool SwigDelegateSCIWifiDelegateSwigBase_13();
  public delegate bool SwigDelegateSCIWifiDelegateSwigBase_14();
  public delegate void SwigDelegateSCIWifiDelegateSwigBase_15([MarshalAs(UnmanagedType.LPWStr)] string sSSID);

  /// <summary>
  /// Kept in instance fields so the delegates stay reachable while native code holds function
  /// pointers made from them; a delegate passed only as a call argument could be collected after
  /// that call.
  /// </summary>
  private SwigDelegateSCIWifiDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIWifiDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIWifiDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCIWifiDelegateSwigBase_3 swigDelegate3;
  private SwigDelegateSCIWifiDelegateSwigBase_4 swigDelegate4;
  private SwigDelegateSCIWifiDelegateSwigBase_5 swigDelegate5;
  private SwigDelegateSCIWifiDelegateSwigBase_6 swigDelegate6;
  private SwigDelegateSCIWifiDelegateSwigBase_7 swigDelegate7;
  private SwigDelegateSCIWifiDelegateSwigBase_8 swigDelegate8;
  private SwigDelegateSCIWifiDelegateSwigBase_9 swigDelegate9;
  private SwigDelegateSCIWifiDelegateSwigBase_10 swigDelegate10;
  private SwigDelegateSCIWifiDelegateSwigBase_11 swigDelegate11;
  private SwigDelegateSCIWifiDelegateSwigBase_12 swigDelegate12;
  private SwigDelegateSCIWifiDelegateSwigBase_13 swigDelegate13;
  private SwigDelegateSCIWifiDelegateSwigBase_14 swigDelegate14;
  private SwigDelegateSCIWifiDelegateSwigBase_15 swigDelegate15;

  /// <summary>
  /// Example: a subclass overriding only canStartScan gets swigDelegate6 set and passes null in the
  /// other fifteen slots. Overloads are told apart by parameter types, so overriding
  /// joinSSID(string, string) sets swigDelegate2 but not swigDelegate1.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("canJoinSSIDs", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIWifiDelegateSwigBase_0(SwigDirectorcanJoinSSIDs);
    if (SwigDerivedClassHasMethod("joinSSID", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIWifiDelegateSwigBase_1(SwigDirectorjoinSSID__SWIG_0);
    if (SwigDerivedClassHasMethod("joinSSID", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIWifiDelegateSwigBase_2(SwigDirectorjoinSSID__SWIG_1);
    if (SwigDerivedClassHasMethod("leaveSSID", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIWifiDelegateSwigBase_3(SwigDirectorleaveSSID);
    if (SwigDerivedClassHasMethod("registerListener", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIWifiDelegateSwigBase_4(SwigDirectorregisterListener);
    if (SwigDerivedClassHasMethod("unregisterListener", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIWifiDelegateSwigBase_5(SwigDirectorunregisterListener);
    if (SwigDerivedClassHasMethod("canStartScan", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIWifiDelegateSwigBase_6(SwigDirectorcanStartScan);
    if (SwigDerivedClassHasMethod("startScan", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIWifiDelegateSwigBase_7(SwigDirectorstartScan__SWIG_0);
    if (SwigDerivedClassHasMethod("startScan", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCIWifiDelegateSwigBase_8(SwigDirectorstartScan__SWIG_1);
    if (SwigDerivedClassHasMethod("stopScan", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCIWifiDelegateSwigBase_9(SwigDirectorstopScan);
    if (SwigDerivedClassHasMethod("isWifiConnected", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateSCIWifiDelegateSwigBase_10(SwigDirectorisWifiConnected);
    if (SwigDerivedClassHasMethod("getCurrentSSID", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateSCIWifiDelegateSwigBase_11(SwigDirectorgetCurrentSSID);
    if (SwigDerivedClassHasMethod("getCurrentBSSID", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateSCIWifiDelegateSwigBase_12(SwigDirectorgetCurrentBSSID);
    if (SwigDerivedClassHasMethod("getConnectionOpen", swigMethodTypes13))
      swigDelegate13 = new SwigDelegateSCIWifiDelegateSwigBase_13(SwigDirectorgetConnectionOpen);
    if (SwigDerivedClassHasMethod("canConfigureAccessories", swigMethodTypes14))
      swigDelegate14 = new SwigDelegateSCIWifiDelegateSwigBase_14(SwigDirectorcanConfigureAccessories);
    if (SwigDerivedClassHasMethod("launchAccessoryConfiguration", swigMethodTypes15))
      swigDelegate15 = new SwigDelegateSCIWifiDelegateSwigBase_15(SwigDirectorlaunchAccessoryConfiguration);
    sclibPINVOKE.SCIWifiDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13, swigDelegate14, swigDelegate15);
  }

  /// <summary>
  /// GetMethod finds a public or non-public instance method with exactly these parameter types on
  /// the runtime type. If that method is declared in SCIWifiDelegate or in this class itself,
  /// IsSubclassOf is false, so a plain SCIWifiDelegateSwigBase registers no callbacks.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIWifiDelegateSwigBase));
    return hasDerivedMethod;
  }

  private bool SwigDirectorcanJoinSSIDs() {
    return canJoinSSIDs();
  }

  private void SwigDirectorjoinSSID__SWIG_0([MarshalAs(UnmanagedType.LPWStr)] string sSSID, [MarshalAs(UnmanagedType.LPWStr)] string sWifiPassphrase, uint iTimeout) {
    joinSSID(sSSID, sWifiPassphrase, iTimeout);
  }

  private void SwigDirectorjoinSSID__SWIG_1([MarshalAs(UnmanagedType.LPWStr)] string sSSID, [MarshalAs(UnmanagedType.LPWStr)] string sWifiPassphrase) {
    joinSSID(sSSID, sWifiPassphrase);
  }

  private void SwigDirectorleaveSSID([MarshalAs(UnmanagedType.LPWStr)] string SSID) {
    leaveSSID(SSID);
  }

  /// <summary>
  /// A zero pointer becomes a null listener; otherwise a new SCIWifiListener wrapper, built with
  /// the ownership flag set to true, is created on every call and passed to the override.
  /// </summary>
  private bool SwigDirectorregisterListener(IntPtr pListener) {
    return registerListener((pListener == IntPtr.Zero) ? null : new SCIWifiListener(pListener, true));
  }

  /// <summary>
  /// Converts the pointer the same way as SwigDirectorregisterListener, so the object received here
  /// is a different wrapper instance from the one received at registration, even for the same
  /// native listener, and managed reference comparison between them fails.
  /// </summary>
  private bool SwigDirectorunregisterListener(IntPtr pListener) {
    return unregisterListener((pListener == IntPtr.Zero) ? null : new SCIWifiListener(pListener, true));
  }

  private bool SwigDirectorcanStartScan() {
    return canStartScan();
  }

  private bool SwigDirectorstartScan__SWIG_0(bool bClearOldAPs) {
    return startScan(bClearOldAPs);
  }

  private bool SwigDirectorstartScan__SWIG_1() {
    return startScan();
  }

  private void SwigDirectorstopScan() {
    stopScan();
  }

  private bool SwigDirectorisWifiConnected() {
    return isWifiConnected();
  }

  /// <summary>
  /// The marshaller converts the returned string into a native UTF-16 string for the native caller.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetCurrentSSID() {
    return getCurrentSSID();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetCurrentBSSID() {
    return getCurrentBSSID();
  }

  private bool SwigDirectorgetConnectionOpen() {
    return getConnectionOpen();
  }

  private bool SwigDirectorcanConfigureAccessories() {
    return canConfigureAccessories();
  }

  private void SwigDirectorlaunchAccessoryConfiguration([MarshalAs(UnmanagedType.LPWStr)] string sSSID) {
    launchAccessoryConfiguration(sSSID);
  }

  /// <summary>
  /// Parameter types for the reflection lookup, indexed like the delegates; as static fields they
  /// are initialized before any instance is constructed, so SwigDirectorConnect can use them even
  /// though they are declared last.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{  };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(string), typeof(string), typeof(uint) };
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(string), typeof(string) };
  private static Type[] swigMethodTypes3 = new Type[]{ typeof(string) };
  private static Type[] swigMethodTypes4 = new Type[]{ typeof(SCIWifiListener) };
  private static Type[] swigMethodTypes5 = new Type[]{ typeof(SCIWifiListener) };
  private static Type[] swigMethodTypes6 = new Type[]{  };
  /// <summary>
  /// Separates startScan(bool) from the parameterless overload checked with swigMethodTypes8.
  /// </summary>
  private static Type[] swigMethodTypes7 = new Type[]{ typeof(bool) };
  private static Type[] swigMethodTypes8 = new Type[]{  };
  private static Type[] swigMethodTypes9 = new Type[]{  };
  private static Type[] swigMethodTypes10 = new Type[]{  };
  private static Type[] swigMethodTypes11 = new Type[]{  };
  private static Type[] swigMethodTypes12 = new Type[]{  };
  private static Type[] swigMethodTypes13 = new Type[]{  };
  private static Type[] swigMethodTypes14 = new Type[]{  };
  private static Type[] swigMethodTypes15 = new Type[]{ typeof(string) };
}

}
