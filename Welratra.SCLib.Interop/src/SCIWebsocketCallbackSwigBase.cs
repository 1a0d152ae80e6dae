/*
 * Lets managed subclasses receive native websocket callbacks. The public constructor creates a
 * native object and links it back to this wrapper through a weak GC handle. It then registers one
 * managed delegate for each callback the subclass overrides. When native code fires a callback it
 * reaches a private director method. That method wraps the raw pointers in managed wrapper objects
 * and calls the matching virtual method inherited from SCIWebsocketCallback, so the subclass
 * override runs.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIWebsocketCallbackSwigBase : SCIWebsocketCallback {
  /// <summary>
  /// Native pointer typed for this class, while the base class keeps its own upcast copy; the
  /// HandleRef keeps this wrapper reachable while a native call is using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// A delegate stays null for any callback the subclass does not override. Holding the delegates
  /// in fields keeps them reachable while native code may call them, because a marshalled delegate
  /// is not kept alive by the native side.
  /// </summary>
  private SwigDelegateSCIWebsocketCallbackSwigBase_0 swigDelegate0;
  private SwigDelegateSCIWebsocketCallbackSwigBase_1 swigDelegate1;
  private SwigDelegateSCIWebsocketCallbackSwigBase_2 swigDelegate2;
  private SwigDelegateSCIWebsocketCallbackSwigBase_3 swigDelegate3;
  private SwigDelegateSCIWebsocketCallbackSwigBase_4 swigDelegate4;

  /// <summary>
  /// Native signatures of the five callbacks, in the same order as the delegate fields and the
  /// director_connect arguments; the string arrives as a wide-character pointer and is marshalled
  /// to a managed string.
  /// </summary>
  public delegate void SwigDelegateSCIWebsocketCallbackSwigBase_0([MarshalAs(UnmanagedType.LPWStr)]string sStr, IntPtr pSender);
  /// <summary>
  /// The bool that receivedData returns is handed back to the native caller.
  /// </summary>
  public delegate bool SwigDelegateSCIWebsocketCallbackSwigBase_1(IntPtr dataBuffer, IntPtr pSender);
  public delegate void SwigDelegateSCIWebsocketCallbackSwigBase_2(IntPtr pSender);
  public delegate void SwigDelegateSCIWebsocketCallbackSwigBase_3(IntPtr pSender);
  public delegate void SwigDelegateSCIWebsocketCallbackSwigBase_4(IntPtr pSender);

  [global::System.Runtime.InteropServices.DllImport("sclib-csharp", EntryPoint="CSharp_SCIWebsocketCallbackSwigBase_object_connect")]
  private static extern void SCIWebsocketCallbackSwigBase_object_connect(HandleRef nativeObj, System.IntPtr managedObj);

  internal SCIWebsocketCallbackSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWebsocketCallbackSwigBase)) {
  }

  /// <summary>
  /// The base receives the pointer converted to its own native type, while this class keeps the
  /// unconverted pointer; cMemoryOwn and the destructor delegate are passed on to the base
  /// unchanged.
  /// </summary>
  internal SCIWebsocketCallbackSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWebsocketCallbackSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIWebsocketCallbackSwigBase obj) {
    // A null wrapper maps to a zero pointer, so callers can pass null straight through to native
    // calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
	  
  ~SCIWebsocketCallbackSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect()
  {
    // The weak handle lets native code find this wrapper without keeping it alive; once the
    // wrapper is collected, the handle's target becomes null.
    System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(
      this, System.Runtime.InteropServices.GCHandleType.Weak);
    SCIWebsocketCallbackSwigBase_object_connect(
      SCIWebsocketCallbackSwigBase.getCPtr(this), System.Runtime.InteropServices.GCHandle.ToIntPtr(handle));
  }

  /// <summary>
  /// The chained constructor sets swigCPtr before either connect step passes it to native code.
  /// </summary>
  public SCIWebsocketCallbackSwigBase() : this(sclibPINVOKE.new_SCIWebsocketCallbackSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Exact parameter lists used to find each overridable method by reflection; index n matches
  /// swigDelegate n.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(string), typeof(SCIWebsocketDelegate) };
  private static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(DirectByteBuffer), typeof(SCIWebsocketDelegate) };
  private static System.Type[] swigMethodTypes2 = new System.Type[] { typeof(SCIWebsocketDelegate) };
  private static System.Type[] swigMethodTypes3 = new System.Type[] { typeof(SCIWebsocketDelegate) };
  private static System.Type[] swigMethodTypes4 = new System.Type[] { typeof(SCIWebsocketDelegate) };

  private void SwigDirectorConnect() {
    // For example, a subclass that overrides only receivedString gets swigDelegate0 set, and the
    // other four are passed to native code as null.
    if (SwigDerivedClassHasMethod("receivedString", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIWebsocketCallbackSwigBase_0(SwigDirectorreceivedString);
    if (SwigDerivedClassHasMethod("receivedData", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIWebsocketCallbackSwigBase_1(SwigDirectorreceivedData);
    if (SwigDerivedClassHasMethod("onWebsocketConnected", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIWebsocketCallbackSwigBase_2(SwigDirectoronWebsocketConnected);
    if (SwigDerivedClassHasMethod("onWebsocketDisconnected", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIWebsocketCallbackSwigBase_3(SwigDirectoronWebsocketDisconnected);
    if (SwigDerivedClassHasMethod("onWebsocketError", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIWebsocketCallbackSwigBase_4(SwigDirectoronWebsocketError);
    sclibPINVOKE.SCIWebsocketCallbackSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, 
        null, methodTypes, null);
    // True only when the matching method is declared in a class derived from this one. A method
    // found on this class or on SCIWebsocketCallback has a declaring type that is not a subclass
    // of this one, so it yields false.
    return (methodInfo.DeclaringType.IsSubclassOf(typeof(SCIWebsocketCallbackSwigBase)) ? true : false);
  }

  private void SwigDirectorreceivedString([MarshalAs(UnmanagedType.LPWStr)]string sStr, IntPtr pSender) {
    // A zero sender becomes null; otherwise a new wrapper is built over the sender pointer with
    // the ownership flag set to true.
    receivedString(sStr, (pSender == IntPtr.Zero) ? null : new SCIWebsocketDelegate(pSender, true));
  }

  private bool SwigDirectorreceivedData(IntPtr dataBuffer, IntPtr pSender) {
    // Unlike the sender, the buffer wrapper is built with the ownership flag false.
    return receivedData(new DirectByteBuffer(dataBuffer, false), (pSender == IntPtr.Zero) ? null : new SCIWebsocketDelegate(pSender, true));
  }

  private void SwigDirectoronWebsocketConnected(IntPtr pSender) {
    onWebsocketConnected((pSender == IntPtr.Zero) ? null : new SCIWebsocketDelegate(pSender, true));
  }

  private void SwigDirectoronWebsocketDisconnected(IntPtr pSender) {
    onWebsocketDisconnected((pSender == IntPtr.Zero) ? null : new SCIWebsocketDelegate(pSender, true));
  }

  private void SwigDirectoronWebsocketError(IntPtr pSender) {
    onWebsocketError((pSender == IntPtr.Zero) ? null : new SCIWebsocketDelegate(pSender, true));
  }
}

}
