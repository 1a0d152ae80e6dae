/*
 * Lets a managed subclass supply isAppWithSWGenInstalled to native code. The public constructor
 * creates a native object, then registers a weak GCHandle to this wrapper and, through
 * director_connect, a delegate for the override. When a subclass overrides the method, native
 * calls reach it via SwigDirectorisAppWithSWGenInstalled; otherwise swigDelegate0 stays null.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCILifecycleAppProviderSwigBase : SCILifecycleAppProvider {
  private HandleRef swigCPtr;
  private SwigDelegateSCILifecycleAppProviderSwigBase_0 swigDelegate0;

  internal SCILifecycleAppProviderSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCILifecycleAppProviderSwigBase) {
  }

  internal SCILifecycleAppProviderSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILifecycleAppProviderSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILifecycleAppProviderSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCILifecycleAppProviderSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle lets native code find this wrapper without keeping it from being collected.
    GCHandle thisHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCILifecycleAppProviderSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(thisHandle));
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCILifecycleAppProviderSwigBase_object_connect")]
  private static extern void SCILifecycleAppProviderSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  public SCILifecycleAppProviderSwigBase() : this(sclibPINVOKE.new_SCILifecycleAppProviderSwigBase(), true) {
    // Both connect steps run after the chained constructors have set swigCPtr, because each passes
    // that handle to native code.
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // The delegate is created only when the runtime type declares an override below this class, so
    // a plain instance passes a null delegate.
    if (SwigDerivedClassHasMethod("isAppWithSWGenInstalled", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCILifecycleAppProviderSwigBase_0(SwigDirectorisAppWithSWGenInstalled);
    sclibPINVOKE.SCILifecycleAppProviderSwigBase_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // For a plain SCILifecycleAppProviderSwigBase, the method found is declared in
    // SCILifecycleAppProvider, which is not a subclass, so this returns false; for a subclass
    // override it returns true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCILifecycleAppProviderSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native code calls this through swigDelegate0, and the virtual call dispatches to the subclass
  /// override.
  /// </summary>
  private bool SwigDirectorisAppWithSWGenInstalled(int swgen) {
    return isAppWithSWGenInstalled(swgen);
  }

  /// <summary>
  /// Selects the isAppWithSWGenInstalled(int) overload in the reflection lookup.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(int) };
  public delegate bool SwigDelegateSCILifecycleAppProviderSwigBase_0(int swgen);
}

}
