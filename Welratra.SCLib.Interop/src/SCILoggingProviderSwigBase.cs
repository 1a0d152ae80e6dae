/*
 * Managed base for a native logging provider whose level getters and setters can be overridden in
 * C# and called back from native code. The public constructor creates and owns the native object,
 * gives native code a weak GC handle to this wrapper, then registers a callback delegate for each
 * level method a subclass overrides and passes null for the others. Each callback converts between
 * the native int and SCILogging.Level and forwards to the virtual method, so native calls reach
 * the subclass implementation.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;
public class SCILoggingProviderSwigBase : SCILoggingProvider {
    internal SCILoggingProviderSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCILoggingProviderSwigBase)) {}

    /// <summary>
    /// The base class receives the pointer converted to the base native type, while swigCPtr keeps
    /// the original pointer, which getNativeCPtr returns.
    /// </summary>
    internal SCILoggingProviderSwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILoggingProviderSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, so native code receives a null object instead of C#
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(SCILoggingProviderSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private HandleRef swigCPtr;
  public delegate int SwigDelegateSCILoggingProviderSwigBase_0();
  public delegate void SwigDelegateSCILoggingProviderSwigBase_1(int level);
  public delegate int SwigDelegateSCILoggingProviderSwigBase_2();
  public delegate void SwigDelegateSCILoggingProviderSwigBase_3(int level);
  /// <summary>
  /// Kept in fields so each delegate handed to native code stays reachable for as long as this
  /// wrapper does.
  /// </summary>
  private SwigDelegateSCILoggingProviderSwigBase_0 swigDelegate0;
  private SwigDelegateSCILoggingProviderSwigBase_1 swigDelegate1;
  private SwigDelegateSCILoggingProviderSwigBase_2 swigDelegate2;
  private SwigDelegateSCILoggingProviderSwigBase_3 swigDelegate3;

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCILoggingProviderSwigBase_object_connect")]
  private static extern void SCILoggingProviderSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  public override IntPtr getNativeCPtr() { 
        return swigCPtr.Handle; 
  }

  ~SCILoggingProviderSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // The handle is weak, so native code holding it does not keep this wrapper from being
    // collected.
    GCHandle weakThisHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCILoggingProviderSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(weakThisHandle));
  }
  /// <summary>
  /// The native object must exist before either connect call, because both pass swigCPtr set by the
  /// chained constructor.
  /// </summary>
  public SCILoggingProviderSwigBase() : this(sclibPINVOKE.new_SCILoggingProviderSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("getAppLevel", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCILoggingProviderSwigBase_0(SwigDirectorgetAppLevel);
    if (SwigDerivedClassHasMethod("setAppLevel", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCILoggingProviderSwigBase_1(SwigDirectorsetAppLevel);
    if (SwigDerivedClassHasMethod("getFlutterLevel", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCILoggingProviderSwigBase_2(SwigDirectorgetFlutterLevel);
    if (SwigDerivedClassHasMethod("setFlutterLevel", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCILoggingProviderSwigBase_3(SwigDirectorsetFlutterLevel);
    sclibPINVOKE.SCILoggingProviderSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  /// <summary>
  /// GetType() is the runtime subclass, so the result is true only when the matched method is
  /// declared below this class; IsSubclassOf is strict, so a method declared only here or in
  /// SCILoggingProvider gives false and its delegate stays null.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCILoggingProviderSwigBase));
    return hasDerivedMethod;
  }

  private int SwigDirectorgetAppLevel() {
    return (int)getAppLevel();
  }

  private void SwigDirectorsetAppLevel(int level) {
    setAppLevel((SCILogging.Level)level);
  }

  private int SwigDirectorgetFlutterLevel() {
    return (int)getFlutterLevel();
  }

  private void SwigDirectorsetFlutterLevel(int level) {
    setFlutterLevel((SCILogging.Level)level);
  }

  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(SCILogging.Level) };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(SCILogging.Level) };
}

}
