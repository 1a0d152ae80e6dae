/*
 * Wraps a native playlist-fetch callback object so that managed subclasses can receive its success
 * and failure notifications. The public constructor creates the native object and hands it a weak
 * handle to this managed instance. It then registers delegates only for the callback methods a
 * subclass actually declares, leaving the others null. Native calls arrive through the private
 * SwigDirector methods, which forward to the overridable callbacks.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIGetWelratraPlaylistsCBSwigBase : SCIGetWelratraPlaylistsCB {
  private HandleRef swigCPtr;
  /// <summary>
  /// Held in fields so the delegates given to native code stay reachable as long as this object
  /// does; each stays null when its method is not overridden.
  /// </summary>
  private SwigDelegateSCIGetWelratraPlaylistsCBSwigBase_0 swigDelegate0;
  private SwigDelegateSCIGetWelratraPlaylistsCBSwigBase_1 swigDelegate1;

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIGetWelratraPlaylistsCBSwigBase_object_connect")]
  private static extern void SCIGetWelratraPlaylistsCBSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  internal SCIGetWelratraPlaylistsCBSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIGetWelratraPlaylistsCBSwigBase)) {
  }

  /// <summary>
  /// The base class receives the upcast pointer, while swigCPtr keeps the original pointer for
  /// calls specific to this type.
  /// </summary>
  internal SCIGetWelratraPlaylistsCBSwigBase(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIGetWelratraPlaylistsCBSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIGetWelratraPlaylistsCBSwigBase obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // failing on the dereference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  public override IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  ~SCIGetWelratraPlaylistsCBSwigBase() {
    MarkObjectToBeFreed();
  }
  
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed ();
  }
  
  private void SwigObjectConnect() {
    // A weak handle lets native code refer back to this instance without keeping it from being
    // collected.
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIGetWelratraPlaylistsCBSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(gch));
  }
  /// <summary>
  /// Object connect runs before director connect, so the native object knows its managed owner
  /// before any callback delegates are registered.
  /// </summary>
  public SCIGetWelratraPlaylistsCBSwigBase() : this(sclibPINVOKE.new_SCIGetWelratraPlaylistsCBSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("getWelratraPlaylistsSucceeded", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIGetWelratraPlaylistsCBSwigBase_0(SwigDirectorgetWelratraPlaylistsSucceeded);
    if (SwigDerivedClassHasMethod("getWelratraPlaylistsFailed", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIGetWelratraPlaylistsCBSwigBase_1(SwigDirectorgetWelratraPlaylistsFailed);
    sclibPINVOKE.SCIGetWelratraPlaylistsCBSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Matches by exact parameter types: one string for the success callback, none for the failure
    // callback.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when the matching method is declared in a class derived from this one, meaning a
    // subclass override.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIGetWelratraPlaylistsCBSwigBase));
    return hasDerivedMethod;
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(string) };
  /// <summary>
  /// The title crosses the native boundary as a wide (UTF-16) string.
  /// </summary>
  public delegate void SwigDelegateSCIGetWelratraPlaylistsCBSwigBase_0([MarshalAs(UnmanagedType.LPWStr)] string sUniquePlaylistTitle);
  private static Type[] swigMethodTypes1 = new Type[] {  };
  public delegate void SwigDelegateSCIGetWelratraPlaylistsCBSwigBase_1();

  private void SwigDirectorgetWelratraPlaylistsSucceeded([MarshalAs(UnmanagedType.LPWStr)] string sUniquePlaylistTitle) {
    getWelratraPlaylistsSucceeded(sUniquePlaylistTitle);
  }

  private void SwigDirectorgetWelratraPlaylistsFailed() {
    getWelratraPlaylistsFailed();
  }

}

}
