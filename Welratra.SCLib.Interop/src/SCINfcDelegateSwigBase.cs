/*
 * Lets a managed subclass implement the NFC delegate for native code. The public constructor
 * creates a native object and registers a weak handle back to this wrapper. It then uses
 * reflection to find which of the six virtual methods the runtime type overrides, and passes
 * native code one delegate per overridden method and null for the rest. Each delegate lands on a
 * private SwigDirector method that turns raw arguments into managed ones and calls the virtual
 * method.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCINfcDelegateSwigBase : SCINfcDelegate {
  private HandleRef swigCPtr;
  /// <summary>
  /// These fields keep the callbacks reachable while native code holds them; swigDelegateN pairs
  /// with swigMethodTypesN and SwigDelegateSCINfcDelegateSwigBase_N.
  /// </summary>
  private SwigDelegateSCINfcDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCINfcDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCINfcDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCINfcDelegateSwigBase_3 swigDelegate3;
  private SwigDelegateSCINfcDelegateSwigBase_4 swigDelegate4;
  private SwigDelegateSCINfcDelegateSwigBase_5 swigDelegate5;

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCINfcDelegateSwigBase_object_connect")]
  private static extern void SCINfcDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  internal SCINfcDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINfcDelegateSwigBase)) {}

  internal SCINfcDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINfcDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINfcDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCINfcDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
  base.MarkObjectToBeFreed();
}

  private void SwigObjectConnect() {
    // Native code can reach this wrapper through the weak handle, but the handle does not stop
    // collection.
    GCHandle handle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCINfcDelegateSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(handle));
  }

  public SCINfcDelegateSwigBase() : this(sclibPINVOKE.new_SCINfcDelegateSwigBase(), true) {
    SwigObjectConnect();
    // Both connect steps pass swigCPtr, so they run only after the constructor chain has stored
    // the pointer from new_SCINfcDelegateSwigBase.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("startScan", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCINfcDelegateSwigBase_0(SwigDirectorstartScan);
    if (SwigDerivedClassHasMethod("stopScan", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCINfcDelegateSwigBase_1(SwigDirectorstopScan);
    if (SwigDerivedClassHasMethod("updateNfcCardMessage", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCINfcDelegateSwigBase_2(SwigDirectorupdateNfcCardMessage);
    if (SwigDerivedClassHasMethod("registerListener", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCINfcDelegateSwigBase_3(SwigDirectorregisterListener);
    if (SwigDerivedClassHasMethod("unregisterListener", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCINfcDelegateSwigBase_4(SwigDirectorunregisterListener);
    if (SwigDerivedClassHasMethod("shutdown", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCINfcDelegateSwigBase_5(SwigDirectorshutdown);
    // All six delegates go over in one call in a fixed order, and a method that is not overridden
    // is sent as null.
    sclibPINVOKE.SCINfcDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // For a subclass that does not override startScan, GetMethod finds SCINfcDelegate.startScan,
    // whose declaring type is not a subclass, so the result is false.
    return methodInfo.DeclaringType.IsSubclassOf(typeof(SCINfcDelegateSwigBase));
  }

  private void SwigDirectorstartScan() {
    startScan();
  }

  private void SwigDirectorstopScan() {
    stopScan();
  }

  /// <summary>
  /// With LPWStr, the message arrives from native code as a UTF-16 string.
  /// </summary>
  private void SwigDirectorupdateNfcCardMessage([MarshalAs(UnmanagedType.LPWStr)] string message) {
    updateNfcCardMessage(message);
  }

  private bool SwigDirectorregisterListener(IntPtr pListener) {
    // Each callback wraps the listener pointer in a new SCINfcListener with its ownership flag
    // set; a zero pointer becomes null.
    return registerListener(pListener == IntPtr.Zero ? null : new SCINfcListener(pListener, true));
  }

  private bool SwigDirectorunregisterListener(IntPtr pListener) {
    return unregisterListener(pListener == IntPtr.Zero ? null : new SCINfcListener(pListener, true));
  }

  private void SwigDirectorshutdown() {
    shutdown();
  }

  /// <summary>
  /// Empty type arrays match the parameterless startScan, stopScan and shutdown.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  public delegate void SwigDelegateSCINfcDelegateSwigBase_0();
  private static Type[] swigMethodTypes1 = new Type[] {  };
  public delegate void SwigDelegateSCINfcDelegateSwigBase_1();
  private static Type[] swigMethodTypes2 = new Type[] { typeof(string) };
  public delegate void SwigDelegateSCINfcDelegateSwigBase_2([MarshalAs(UnmanagedType.LPWStr)] string message);
  /// <summary>
  /// The lookup uses the managed parameter type SCINfcListener, while the delegate on the next line
  /// takes the raw IntPtr that native code sends.
  /// </summary>
  private static Type[] swigMethodTypes3 = new Type[] { typeof(SCINfcListener) };
  public delegate bool SwigDelegateSCINfcDelegateSwigBase_3(IntPtr pListener);
  private static Type[] swigMethodTypes4 = new Type[] { typeof(SCINfcListener) };
  public delegate bool SwigDelegateSCINfcDelegateSwigBase_4(IntPtr pListener);
  private static Type[] swigMethodTypes5 = new Type[] {  };
  public delegate void SwigDelegateSCINfcDelegateSwigBase_5();
}

}
