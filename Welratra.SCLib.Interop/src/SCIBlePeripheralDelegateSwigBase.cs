/*
 * Lets a C# subclass act as the native BLE peripheral delegate. Construction creates a native
 * object owned by this wrapper and registers a weak GC handle to it. It then passes native code
 * one callback for each method a derived class declares, with null in the other slots. Native
 * calls arrive through the SwigDirector methods, which turn listener pointers into SCIBleListener
 * wrappers and make a virtual call to the same-named method, so an override runs instead of the
 * forwarding version in SCIBlePeripheralDelegate.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIBlePeripheralDelegateSwigBase : SCIBlePeripheralDelegate {
  /// <summary>
  /// Pointer to the native object as this type, kept separate from the upcast pointer stored by the
  /// base.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Callback signatures for the eight native slots. The UUID string is marshaled as UTF-16 and
  /// listeners arrive as raw pointers, and the numbering matches swigDelegateN and
  /// swigMethodTypesN.
  /// </summary>
  public delegate void SwigDelegateSCIBlePeripheralDelegateSwigBase_0();
  public delegate void SwigDelegateSCIBlePeripheralDelegateSwigBase_1([MarshalAs(UnmanagedType.LPWStr)] string sLocalDeviceUUID);
  public delegate void SwigDelegateSCIBlePeripheralDelegateSwigBase_2();
  public delegate void SwigDelegateSCIBlePeripheralDelegateSwigBase_3(bool bRequireSecurePairing);
  public delegate bool SwigDelegateSCIBlePeripheralDelegateSwigBase_4();
  public delegate bool SwigDelegateSCIBlePeripheralDelegateSwigBase_5(IntPtr pListener);
  public delegate bool SwigDelegateSCIBlePeripheralDelegateSwigBase_6(IntPtr pListener);
  public delegate void SwigDelegateSCIBlePeripheralDelegateSwigBase_7();
  /// <summary>
  /// These fields keep each created delegate reachable for the wrapper's lifetime, so the callbacks
  /// native code holds stay valid.
  /// </summary>
  private SwigDelegateSCIBlePeripheralDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIBlePeripheralDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIBlePeripheralDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCIBlePeripheralDelegateSwigBase_3 swigDelegate3;
  private SwigDelegateSCIBlePeripheralDelegateSwigBase_4 swigDelegate4;
  private SwigDelegateSCIBlePeripheralDelegateSwigBase_5 swigDelegate5;
  private SwigDelegateSCIBlePeripheralDelegateSwigBase_6 swigDelegate6;
  private SwigDelegateSCIBlePeripheralDelegateSwigBase_7 swigDelegate7;

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIBlePeripheralDelegateSwigBase_object_connect")]
  private static extern void SCIBlePeripheralDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  internal SCIBlePeripheralDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBlePeripheralDelegateSwigBase)) {
  }

  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the wrapper stays reachable while a P/Invoke
  /// call uses swigCPtr.
  /// </summary>
  internal SCIBlePeripheralDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBlePeripheralDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBlePeripheralDelegateSwigBase obj) {
    // Null maps to a zero handle rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer only marks the native object for release, and MarkObjectToBeFreed adds nothing
  /// beyond the base.
  /// </summary>
  ~SCIBlePeripheralDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The weak handle lets native code look up this wrapper without preventing its collection. It
  /// relies on swigCPtr already being set by the chained constructor.
  /// </summary>
  private void SwigObjectConnect() {
    GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(this, GCHandleType.Weak);
    SCIBlePeripheralDelegateSwigBase_object_connect(getCPtr(this), System.Runtime.InteropServices.GCHandle.ToIntPtr(handle));
  }

  /// <summary>
  /// Object connection runs before director connection, and both run after the native object has
  /// been created and adopted with cMemoryOwn true.
  /// </summary>
  public SCIBlePeripheralDelegateSwigBase() : this(sclibPINVOKE.new_SCIBlePeripheralDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// For example, a subclass that overrides only tryStartAdvertising(string) and shutdown() gets
  /// delegates in slots 1 and 7, and the other six are passed as null. All eight values go to
  /// director_connect in slot order.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("initPeripheral", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIBlePeripheralDelegateSwigBase_0(SwigDirectorinitPeripheral);
    if (SwigDerivedClassHasMethod("tryStartAdvertising", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIBlePeripheralDelegateSwigBase_1(SwigDirectortryStartAdvertising);
    if (SwigDerivedClassHasMethod("tryStopAdvertising", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIBlePeripheralDelegateSwigBase_2(SwigDirectortryStopAdvertising);
    if (SwigDerivedClassHasMethod("setRequireSecurePairing", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIBlePeripheralDelegateSwigBase_3(SwigDirectorsetRequireSecurePairing);
    if (SwigDerivedClassHasMethod("getRequireSecurePairing", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIBlePeripheralDelegateSwigBase_4(SwigDirectorgetRequireSecurePairing);
    if (SwigDerivedClassHasMethod("registerListener", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIBlePeripheralDelegateSwigBase_5(SwigDirectorregisterListener);
    if (SwigDerivedClassHasMethod("unregisterListener", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIBlePeripheralDelegateSwigBase_6(SwigDirectorunregisterListener);
    if (SwigDerivedClassHasMethod("shutdown", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIBlePeripheralDelegateSwigBase_7(SwigDirectorshutdown);
    sclibPINVOKE.SCIBlePeripheralDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7);
  }

  /// <summary>
  /// The lookup includes non-public instance methods on the runtime type. Because IsSubclassOf
  /// excludes this class itself, the inherited forwarding methods do not count, only declarations
  /// in a derived class.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIBlePeripheralDelegateSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectorinitPeripheral() {
    initPeripheral();
  }

  private void SwigDirectortryStartAdvertising([MarshalAs(UnmanagedType.LPWStr)] string sLocalDeviceUUID) {
    tryStartAdvertising(sLocalDeviceUUID);
  }

  private void SwigDirectortryStopAdvertising() {
    tryStopAdvertising();
  }

  private void SwigDirectorsetRequireSecurePairing(bool bRequireSecurePairing) {
    setRequireSecurePairing(bRequireSecurePairing);
  }

  /// <summary>
  /// The bool from the managed getter is returned to native code unchanged.
  /// </summary>
  private bool SwigDirectorgetRequireSecurePairing() {
    return getRequireSecurePairing();
  }

  /// <summary>
  /// Zero becomes null. Otherwise each call wraps the pointer in a new SCIBleListener with
  /// cMemoryOwn true, so the register and unregister calls for one native listener receive
  /// different managed instances.
  /// </summary>
  private bool SwigDirectorregisterListener(IntPtr pListener) {
    return registerListener((pListener == IntPtr.Zero) ? null : new SCIBleListener(pListener, true));
  }

  private bool SwigDirectorunregisterListener(IntPtr pListener) {
    return unregisterListener((pListener == IntPtr.Zero) ? null : new SCIBleListener(pListener, true));
  }

  private void SwigDirectorshutdown() {
    shutdown();
  }

  /// <summary>
  /// Signatures checked by SwigDerivedClassHasMethod, in slot order. An override must use these
  /// exact parameter types, such as SCIBleListener for slots 5 and 6.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(bool) };
  private static Type[] swigMethodTypes4 = new Type[] {  };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(SCIBleListener) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(SCIBleListener) };
  private static Type[] swigMethodTypes7 = new Type[] {  };
}

}
