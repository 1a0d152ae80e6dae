/*
 * Bridges the library's URL session calls in both directions. SCIUrlSessionProvider forwards each
 * of its four session calls to the native provider through sclibPINVOKE.
 * SCIUrlSessionProviderSwigBase creates a fresh native director object and links it to this C#
 * instance through a weak GCHandle. It then hands native code one delegate for each method a
 * subclass overrides, so native calls land in the C# override. Director callbacks wrap raw
 * connection pointers as SCIUrlConnection objects before calling the virtual method.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

/// <summary>
/// Wraps the native URL session provider: the platform carries out the library's HTTP requests and reports each through the connection's callback.
/// </summary>
public class SCIUrlSessionProvider : SCIObj {
  private HandleRef swigCPtr;

  internal SCIUrlSessionProvider(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIUrlSessionProvider) {
  }

  internal SCIUrlSessionProvider(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIUrlSessionProvider_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIUrlSessionProvider obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  ~SCIUrlSessionProvider() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
    base.MarkObjectToBeFreed();
  }

  public virtual void startURLSession(SCIUrlConnection connection) {
    sclibPINVOKE.SCIUrlSessionProvider_startURLSession(swigCPtr, SCIUrlConnection.getCPtr(connection));
  }

  public virtual void cancelURLConnection(SCIUrlConnection connection) {
    sclibPINVOKE.SCIUrlSessionProvider_cancelURLConnection(swigCPtr, SCIUrlConnection.getCPtr(connection));
  }

  public virtual void endURLSession() {
    sclibPINVOKE.SCIUrlSessionProvider_endURLSession(swigCPtr);
  }

  public virtual void clearCache() {
    sclibPINVOKE.SCIUrlSessionProvider_clearCache(swigCPtr);
  }

}

/// <summary>
/// Lets a C# subclass act as the URL session provider (handed out by SCLibDelegateFactory); native calls to the methods below reach its overrides.
/// </summary>
public class SCIUrlSessionProviderSwigBase : SCIUrlSessionProvider {
  /// <summary>
  /// This class's own native pointer; the base classes hold pointers derived from it by SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The delegates live in fields so they stay reachable as long as this object does, since native
  /// code keeps only their function pointers; a null field means that method was not overridden.
  /// </summary>
  private SwigDelegateSCIUrlSessionProviderSwigBase_0 swigDelegate0;
  private SwigDelegateSCIUrlSessionProviderSwigBase_1 swigDelegate1;
  private SwigDelegateSCIUrlSessionProviderSwigBase_2 swigDelegate2;
  private SwigDelegateSCIUrlSessionProviderSwigBase_3 swigDelegate3;

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIUrlSessionProviderSwigBase_object_connect")]
  private static extern void SCIUrlSessionProviderSwigBase_object_connect(HandleRef nativeObj, global::System.IntPtr managedObj);

  internal SCIUrlSessionProviderSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIUrlSessionProviderSwigBase) {
  }

  internal SCIUrlSessionProviderSwigBase(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIUrlSessionProviderSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIUrlSessionProviderSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  ~SCIUrlSessionProviderSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect()
  {
    // A weak handle lets the native side find this object without keeping it alive; the handle's
    // IntPtr is what native code receives.
    GCHandle gcH = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIUrlSessionProviderSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(gcH));
  }

  /// <summary>
  /// Only this public constructor makes a new native object, owned by this wrapper, and connects
  /// it; the internal constructors wrap an existing pointer and set up no callbacks.
  /// </summary>
  public SCIUrlSessionProviderSwigBase() : this(sclibPINVOKE.new_SCIUrlSessionProviderSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Only methods overridden in a subclass get a delegate; a null one leaves the native default.
    if (SwigDerivedClassHasMethod("startURLSession", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIUrlSessionProviderSwigBase_0(SwigDirectorstartURLSession);
    if (SwigDerivedClassHasMethod("cancelURLConnection", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIUrlSessionProviderSwigBase_1(SwigDirectorcancelURLConnection);
    if (SwigDerivedClassHasMethod("endURLSession", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIUrlSessionProviderSwigBase_2(SwigDirectorendURLSession);
    if (SwigDerivedClassHasMethod("clearCache", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIUrlSessionProviderSwigBase_3(SwigDirectorclearCache);
    sclibPINVOKE.SCIUrlSessionProviderSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Looks up the public or non-public instance method with exactly these parameter types on the
    // runtime type, which yields a subclass override if there is one.
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false for the base type itself, so the base's own method gives false and
    // only a subclass declaration gives true; for example, a subclass overriding just clearCache
    // gets swigDelegate3 and leaves the other three null.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIUrlSessionProviderSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectorstartURLSession(IntPtr connection) {
    // A zero pointer reaches the override as null; otherwise the connection is wrapped with the
    // owning flag set.
    startURLSession((connection == IntPtr.Zero) ? null : new SCIUrlConnection(connection, true));
  }

  private void SwigDirectorcancelURLConnection(IntPtr connection) {
    cancelURLConnection((connection == IntPtr.Zero) ? null : new SCIUrlConnection(connection, true));
  }

  private void SwigDirectorendURLSession() {
    endURLSession();
  }

  private void SwigDirectorclearCache() {
    clearCache();
  }

  public delegate void SwigDelegateSCIUrlSessionProviderSwigBase_0(IntPtr connection);
  public delegate void SwigDelegateSCIUrlSessionProviderSwigBase_1(IntPtr connection);
  public delegate void SwigDelegateSCIUrlSessionProviderSwigBase_2();
  public delegate void SwigDelegateSCIUrlSessionProviderSwigBase_3();

  /// <summary>
  /// Parameter lists used to pick the right overload in SwigDerivedClassHasMethod, in the same
  /// order as the delegates.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(SCIUrlConnection) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(SCIUrlConnection) };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] {  };
}

}
