/*
 * Lets managed subclasses receive network-start callbacks from native code. The public constructor
 * creates a native object and registers a weak handle to this wrapper with it. It then uses
 * reflection to find which of the six on* methods the runtime subclass overrides, and hands native
 * code one delegate per overridden method and null for the rest. When native code fires a
 * callback, the matching SwigDirector method calls the virtual on* method, which dispatches to the
 * subclass override.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCINetstartListenerSwigBase : SCINetstartListener {
  private HandleRef swigCPtr;
  /// <summary>
  /// One delegate field per callback slot. Keeping the delegates in fields keeps them reachable as
  /// long as this wrapper is, since native code holds only function pointers to them, which the
  /// garbage collector does not see.
  /// </summary>
  private SwigDelegateSCINetstartListenerSwigBase_0 swigDelegate0;
  private SwigDelegateSCINetstartListenerSwigBase_1 swigDelegate1;
  private SwigDelegateSCINetstartListenerSwigBase_2 swigDelegate2;
  private SwigDelegateSCINetstartListenerSwigBase_3 swigDelegate3;
  private SwigDelegateSCINetstartListenerSwigBase_4 swigDelegate4;
  private SwigDelegateSCINetstartListenerSwigBase_5 swigDelegate5;

  internal SCINetstartListenerSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINetstartListenerSwigBase)) {
  }

  internal SCINetstartListenerSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINetstartListenerSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINetstartListenerSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCINetstartListenerSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // The handle is weak, so registering it with native code does not by itself keep this wrapper
    // alive.
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    SCINetstartListenerSwigBase_object_connect(SCINetstartListenerSwigBase.getCPtr(this), GCHandle.ToIntPtr(gch));
  }

  /// <summary>
  /// Creates and owns a new native object. Both connect steps rely on swigCPtr, which the chained
  /// constructor has already set, and object connection runs before the delegates are installed.
  /// </summary>
  public SCINetstartListenerSwigBase() : this(sclibPINVOKE.new_SCINetstartListenerSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onSonosnetPasswordReset", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCINetstartListenerSwigBase_0(SwigDirectoronSonosnetPasswordReset);
    if (SwigDerivedClassHasMethod("onSonosnetOptionChange", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCINetstartListenerSwigBase_1(SwigDirectoronSonosnetOptionChange);
    if (SwigDerivedClassHasMethod("onDeviceDiscoveryWaiting", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCINetstartListenerSwigBase_2(SwigDirectoronDeviceDiscoveryWaiting);
    if (SwigDerivedClassHasMethod("onJoinFail", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCINetstartListenerSwigBase_3(SwigDirectoronJoinFail);
    if (SwigDerivedClassHasMethod("onJoinComplete", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCINetstartListenerSwigBase_4(SwigDirectoronJoinComplete);
    if (SwigDerivedClassHasMethod("onNetParamsAcquired", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCINetstartListenerSwigBase_5(SwigDirectoronNetParamsAcquired);
    // All six slots are always passed in a fixed order; a slot whose method is not overridden
    // receives null.
    sclibPINVOKE.SCINetstartListenerSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    // The exact parameter types from swigMethodTypes select the overload. On the runtime type, an
    // overridden virtual is reported with the overriding class as its DeclaringType.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false for SCINetstartListenerSwigBase itself and for SCINetstartListener, so
    // only an override in a further subclass counts. For example, a subclass overriding just
    // onJoinFail makes this true only for swigMethodTypes3, so only swigDelegate3 is set.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCINetstartListenerSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectoronSonosnetPasswordReset() {
    onSonosnetPasswordReset();
  }

  private void SwigDirectoronSonosnetOptionChange(bool newOption) {
    onSonosnetOptionChange(newOption);
  }

  private void SwigDirectoronDeviceDiscoveryWaiting() {
    onDeviceDiscoveryWaiting();
  }

  private void SwigDirectoronJoinFail() {
    onJoinFail();
  }

  private void SwigDirectoronJoinComplete() {
    onJoinComplete();
  }

  /// <summary>
  /// Strings arrive from native code as null-terminated UTF-16 pointers and are converted before
  /// onNetParamsAcquired is called.
  /// </summary>
  private void SwigDirectoronNetParamsAcquired([MarshalAs(UnmanagedType.LPWStr)] string hhid, [MarshalAs(UnmanagedType.LPWStr)] string password, int channel) {
    onNetParamsAcquired(hhid, password, channel);
  }

  /// <summary>
  /// Delegate signatures must match the native callback slots in order: slots 0, 2, 3 and 4 take no
  /// arguments, slot 1 takes a bool, and slot 5 takes two strings and an int.
  /// </summary>
  public delegate void SwigDelegateSCINetstartListenerSwigBase_0();
  public delegate void SwigDelegateSCINetstartListenerSwigBase_1(bool newOption);
  public delegate void SwigDelegateSCINetstartListenerSwigBase_2();
  public delegate void SwigDelegateSCINetstartListenerSwigBase_3();
  public delegate void SwigDelegateSCINetstartListenerSwigBase_4();
  public delegate void SwigDelegateSCINetstartListenerSwigBase_5([MarshalAs(UnmanagedType.LPWStr)] string hhid, [MarshalAs(UnmanagedType.LPWStr)] string password, int channel);

  /// <summary>
  /// Binds to the native library's object-connect entry point, which takes the native object handle
  /// and the GCHandle pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImportAttribute("sclib-csharp", EntryPoint="CSharp_SCINetstartListenerSwigBase_object_connect")]
  private static extern void SCINetstartListenerSwigBase_object_connect(global::System.Runtime.InteropServices.HandleRef nativeObj, global::System.IntPtr managedObj);
  /// <summary>
  /// Parameter type lists used by SwigDerivedClassHasMethod, indexed like the delegates; the empty
  /// arrays match the parameterless callbacks.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] {};
  private static System.Type[] swigMethodTypes1 = new System.Type[] {typeof(bool)};
  private static System.Type[] swigMethodTypes2 = new System.Type[] {};
  private static System.Type[] swigMethodTypes3 = new System.Type[] {};
  private static System.Type[] swigMethodTypes4 = new System.Type[] {};
  private static System.Type[] swigMethodTypes5 = new System.Type[] {typeof(string), typeof(string), typeof(int)};
}

}
