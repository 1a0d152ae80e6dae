/*
 * Lets a managed subclass supply acceptsAction for a native filter. The public constructor creates
 * the native object, gives it a weak GCHandle to this wrapper, and then registers a callback
 * delegate only if a subclass overrides acceptsAction. Native calls then come in through
 * SwigDirectoracceptsAction, which wraps the raw descriptor pointer and dispatches to the
 * override.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionFilterSwigBase : SCIActionFilter {
  private HandleRef swigCPtr;
  /// <summary>
  /// Kept in a field so the delegate handed to native code stays reachable for as long as this
  /// wrapper does; it stays null when no override exists.
  /// </summary>
  private SwigDelegateSCIActionFilterSwigBase_0 swigDelegate0;

  internal SCIActionFilterSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionFilterSwigBase)) {
  }

  internal SCIActionFilterSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionFilterSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionFilterSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionFilterSwigBase() {
    MarkObjectToBeFreed();
  }

  override protected void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIActionFilterSwigBase_object_connect")]
  private static extern void SCIActionFilterSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);
  private void SwigObjectConnect() {
    // A weak handle does not keep this wrapper alive, so the native side can refer to it without
    // preventing collection.
    GCHandle managedObj = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIActionFilterSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(managedObj));
  }

  /// <summary>
  /// Runs after the chained constructor has set swigCPtr, which both connect steps pass to native
  /// code.
  /// </summary>
  public SCIActionFilterSwigBase() : this(sclibPINVOKE.new_SCIActionFilterSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Only an override declared below this class counts; with none, swigDelegate0 stays null and
    // director_connect receives null.
    if (SwigDerivedClassHasMethod("acceptsAction", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIActionFilterSwigBase_0(SwigDirectoracceptsAction);
    sclibPINVOKE.SCIActionFilterSwigBase_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Example: a subclass that overrides acceptsAction(SCIActionDescriptor) yields that subclass
    // as DeclaringType, so the result is true; a plain instance finds the method on
    // SCIActionFilter, so the result is false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIActionFilterSwigBase));
    return hasDerivedMethod;
  }

  private bool SwigDirectoracceptsAction(IntPtr action) {
    // A zero pointer becomes null; any other is wrapped with ownership true, so that wrapper's
    // disposal path takes charge of the descriptor.
    return acceptsAction((action == IntPtr.Zero) ? null : new SCIActionDescriptor(action, true));
  }

  /// <summary>
  /// Parameter list that selects the acceptsAction overload during reflection.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(SCIActionDescriptor) };
  public delegate bool SwigDelegateSCIActionFilterSwigBase_0(IntPtr action);
}
}
