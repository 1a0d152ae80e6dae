/*
 * Lets managed subclasses act as the websocket endpoint itself. The public constructor creates a
 * native object and links it to this wrapper through a weak GC handle. It then registers a
 * delegate for each of the six methods that the subclass overrides, leaving the delegates for
 * methods it does not override null. When native code calls one of these methods, it reaches a
 * private director method. That method turns raw pointers back into wrapper objects and calls the
 * virtual method, so the subclass override runs.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIWebsocketDelegateSwigBase : SCIWebsocketDelegate {
  private HandleRef swigCPtr;
  /// <summary>
  /// The fields keep the delegates reachable while native code may call them, because the native
  /// side does not keep a marshalled delegate alive.
  /// </summary>
  private SwigDelegateSCIWebsocketDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIWebsocketDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIWebsocketDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCIWebsocketDelegateSwigBase_3 swigDelegate3;
  private SwigDelegateSCIWebsocketDelegateSwigBase_4 swigDelegate4;
  private SwigDelegateSCIWebsocketDelegateSwigBase_5 swigDelegate5;

  /// <summary>
  /// Native signatures, in the same order as the delegate fields and the director_connect
  /// arguments; the string arrives as a wide-character pointer.
  /// </summary>
  public delegate void SwigDelegateSCIWebsocketDelegateSwigBase_0(IntPtr pWSProperties, IntPtr securityContext);
  public delegate void SwigDelegateSCIWebsocketDelegateSwigBase_1();
  public delegate void SwigDelegateSCIWebsocketDelegateSwigBase_2();
  public delegate void SwigDelegateSCIWebsocketDelegateSwigBase_3([MarshalAs(UnmanagedType.LPWStr)]string sWrite);
  public delegate bool SwigDelegateSCIWebsocketDelegateSwigBase_4(IntPtr dataBuffer);
  public delegate void SwigDelegateSCIWebsocketDelegateSwigBase_5(IntPtr pCallback);

  [global::System.Runtime.InteropServices.DllImport("sclib-csharp", EntryPoint="CSharp_SCIWebsocketDelegateSwigBase_object_connect")]
  private static extern void SCIWebsocketDelegateSwigBase_object_connect(HandleRef nativeObj, System.IntPtr managedObj);

  internal SCIWebsocketDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWebsocketDelegateSwigBase)) {
  }

  /// <summary>
  /// The base receives the pointer converted to its own native type, while this class keeps the
  /// unconverted pointer.
  /// </summary>
  internal SCIWebsocketDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWebsocketDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIWebsocketDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
	  
  ~SCIWebsocketDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect()
  {
    // The weak handle lets native code find this wrapper without keeping it alive; after
    // collection its target becomes null.
    System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(
      this, System.Runtime.InteropServices.GCHandleType.Weak);
    SCIWebsocketDelegateSwigBase_object_connect(
      SCIWebsocketDelegateSwigBase.getCPtr(this), System.Runtime.InteropServices.GCHandle.ToIntPtr(handle));
  }

  /// <summary>
  /// The chained constructor sets swigCPtr before either connect step passes it to native code.
  /// </summary>
  public SCIWebsocketDelegateSwigBase() : this(sclibPINVOKE.new_SCIWebsocketDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(SCIPropertyBag), typeof(SCISecurityContext) };
  /// <summary>
  /// Empty type arrays select the parameterless disconnect and destroy methods.
  /// </summary>
  private static System.Type[] swigMethodTypes1 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes2 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes3 = new System.Type[] { typeof(string) };
  private static System.Type[] swigMethodTypes4 = new System.Type[] { typeof(DirectByteBuffer) };
  private static System.Type[] swigMethodTypes5 = new System.Type[] { typeof(SCIWebsocketCallback) };

  private void SwigDirectorConnect() {
    // For example, a subclass overriding only writeString and writeData sets swigDelegate3 and
    // swigDelegate4, and the other four are passed as null.
    if (SwigDerivedClassHasMethod("connect", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIWebsocketDelegateSwigBase_0(SwigDirectorconnect);
    if (SwigDerivedClassHasMethod("disconnect", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIWebsocketDelegateSwigBase_1(SwigDirectordisconnect);
    if (SwigDerivedClassHasMethod("destroy", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIWebsocketDelegateSwigBase_2(SwigDirectordestroy);
    if (SwigDerivedClassHasMethod("writeString", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIWebsocketDelegateSwigBase_3(SwigDirectorwriteString);
    if (SwigDerivedClassHasMethod("writeData", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIWebsocketDelegateSwigBase_4(SwigDirectorwriteData);
    if (SwigDerivedClassHasMethod("setCallback", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIWebsocketDelegateSwigBase_5(SwigDirectorsetCallback);
    sclibPINVOKE.SCIWebsocketDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, 
        null, methodTypes, null);
    // True only when the matching method is declared in a class derived from this one. A method
    // found on this class or on SCIWebsocketDelegate has a declaring type that is not a subclass
    // of this one, so it yields false.
    return (methodInfo.DeclaringType.IsSubclassOf(typeof(SCIWebsocketDelegateSwigBase)) ? true : false);
  }

  private void SwigDirectorconnect(IntPtr pWSProperties, IntPtr securityContext) {
    // Each zero pointer becomes null; a non-zero pointer is wrapped with the ownership flag set to
    // true.
    connect((pWSProperties == IntPtr.Zero) ? null : new SCIPropertyBag(pWSProperties, true), (securityContext == IntPtr.Zero) ? null : new SCISecurityContext(securityContext, true));
  }

  private void SwigDirectordisconnect() {
    disconnect();
  }

  private void SwigDirectordestroy() {
    destroy();
  }

  private void SwigDirectorwriteString([MarshalAs(UnmanagedType.LPWStr)]string sWrite) {
    writeString(sWrite);
  }

  private bool SwigDirectorwriteData(IntPtr dataBuffer) {
    // The buffer wrapper is built with the ownership flag false.
    return writeData(new DirectByteBuffer(dataBuffer, false));
  }

  private void SwigDirectorsetCallback(IntPtr pCallback) {
    // The override receives a new SCIWebsocketCallback wrapper built over the pointer with the
    // ownership flag true, not any managed object that was originally passed in.
    setCallback((pCallback == IntPtr.Zero) ? null : new SCIWebsocketCallback(pCallback, true));
  }
}

}
