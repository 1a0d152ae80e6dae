/*
 * Lets a managed subclass implement the bridge delegate callbacks that native code invokes. The
 * public constructor creates a new native object and registers a weak handle to this wrapper. It
 * then uses reflection to find which of the four callbacks the runtime type overrides and passes
 * one delegate per overridden callback to native code. When native code calls back, a private
 * trampoline turns raw pointers and integers into managed wrappers and enums. It then calls the
 * virtual method, which dispatches to the subclass override.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIWebBridgeDelegateSwigBase : SCIWebBridgeDelegate {
  private HandleRef swigCPtr;

  /// <summary>
  /// Held in fields so each delegate passed to native code stays reachable as long as this object
  /// does. A null field means the matching callback was not overridden.
  /// </summary>
  private SwigDelegateSCIWebBridgeDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIWebBridgeDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIWebBridgeDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCIWebBridgeDelegateSwigBase_3 swigDelegate3;

  /// <summary>
  /// Binds directly to the native library entry point rather than going through sclibPINVOKE.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIWebBridgeDelegateSwigBase_object_connect")]
  private static extern void SCIWebBridgeDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);
  
  internal SCIWebBridgeDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this (cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWebBridgeDelegateSwigBase)) {}
  
  internal SCIWebBridgeDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWebBridgeDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIWebBridgeDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override System.IntPtr getNativeCPtr() {
			return swigCPtr.Handle;
  }
  ~SCIWebBridgeDelegateSwigBase() {MarkObjectToBeFreed();}

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle lets native code locate this wrapper without keeping it from being collected.
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIWebBridgeDelegateSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(gch));
  }

  /// <summary>
  /// The native object is created with cMemoryOwn true. Both connect steps run after the base
  /// constructors have stored swigCPtr, which they pass to native code.
  /// </summary>
  public SCIWebBridgeDelegateSwigBase() : this(sclibPINVOKE.new_SCIWebBridgeDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

	/// <summary>
	/// Each swigMethodTypes array lists the managed parameter types of one overridable method and
	/// is used for the reflection lookup. The paired delegate uses the types that actually cross
	/// the boundary (IntPtr, int, string).
	/// </summary>
	private static Type[] swigMethodTypes0 = new Type[] { typeof(SCIWebMessage), typeof(int) };	
  public delegate void SwigDelegateSCIWebBridgeDelegateSwigBase_0(IntPtr pMessage, int jsSubscriptionId);
	private static Type[] swigMethodTypes1 = new Type[] { typeof(SCIWebMessage) };	
  public delegate int SwigDelegateSCIWebBridgeDelegateSwigBase_1(IntPtr pMessage);
	private static Type[] swigMethodTypes2 = new Type[] { typeof(SCIWebMessage), typeof(SCRouteResultType) };	
  public delegate void SwigDelegateSCIWebBridgeDelegateSwigBase_2(IntPtr pMessage, int routeMessageResult);
	private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(bool) };	
  public delegate void SwigDelegateSCIWebBridgeDelegateSwigBase_3([MarshalAs(UnmanagedType.LPWStr)] string url, bool bJSBridgeAvailable);

  private void SwigDirectorConnect() {
    // Example: a subclass that overrides only bridgeStarted gets swigDelegate3 set and the other
    // three left null, and all four are passed to director_connect.
    if (SwigDerivedClassHasMethod("publishNativeEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIWebBridgeDelegateSwigBase_0(SwigDirectorpublishNativeEvent);
    if (SwigDerivedClassHasMethod("doPreRouteMessage", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIWebBridgeDelegateSwigBase_1(SwigDirectordoPreRouteMessage);
    if (SwigDerivedClassHasMethod("doPostRouteMessage", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIWebBridgeDelegateSwigBase_2(SwigDirectordoPostRouteMessage);
    if (SwigDerivedClassHasMethod("bridgeStarted", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIWebBridgeDelegateSwigBase_3(SwigDirectorbridgeStarted);
    sclibPINVOKE.SCIWebBridgeDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetMethod with exact parameter types, public or non-public, returns the most-derived
    // declaration of that method on the runtime type.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when that declaration lies in a class below this one. For a plain
    // SCIWebBridgeDelegateSwigBase instance the declaring type is SCIWebBridgeDelegate, so the
    // result is false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIWebBridgeDelegateSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectorpublishNativeEvent(IntPtr pMessage, int jsSubscriptionId) {
    // A zero pointer becomes null; otherwise the message is wrapped with cMemoryOwn true before
    // the virtual call.
    publishNativeEvent((pMessage == IntPtr.Zero) ? null : new SCIWebMessage(pMessage, true), jsSubscriptionId);
  }

  private int SwigDirectordoPreRouteMessage(IntPtr pMessage) {
    // The enum chosen by the override goes back to native code as its integer, 0 or 1.
    return (int) doPreRouteMessage((pMessage == IntPtr.Zero) ? null : new SCIWebMessage(pMessage, true));
  }

  private void SwigDirectordoPostRouteMessage(IntPtr pMessage, int routeMessageResult) {
    // routeMessageResult arrives as an integer and is cast back to SCRouteResultType without a
    // range check.
    doPostRouteMessage((pMessage == IntPtr.Zero) ? null : new SCIWebMessage(pMessage, true), (SCRouteResultType) routeMessageResult);
  }

  /// <summary>
  /// The URL arrives as a UTF-16 string, matching the LPWStr marshalling declared on the delegate.
  /// </summary>
  private void SwigDirectorbridgeStarted([MarshalAs(UnmanagedType.LPWStr)] string url, bool bJSBridgeAvailable) {
    bridgeStarted(url, bJSBridgeAvailable);
  }

}

}
