/*
 * Lets a managed subclass act as a native action filter. The public constructor creates the native
 * object, links it back to this instance through a weak GCHandle, and then registers a callback
 * for acceptsAction only when a subclass overrides that method. When native code invokes the
 * callback, the raw action pointer is wrapped as a non-owning SCIActionDescriptor and handed to
 * the managed override.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionFilterSwigBase : SCIActionFilter {
  internal SCIActionFilterSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionFilterSwigBase)) {
  }

  /// <summary>
  /// The upcast pointer goes to the base class along with the destructor delegate, while swigCPtr
  /// keeps the pointer as this type sees it; getNativeCPtr reports that pointer.
  /// </summary>
  internal SCIActionFilterSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionFilterSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionFilterSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle;  } 
  ~SCIActionFilterSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle does not keep this object alive, so the native side holds a reference that the
    // garbage collector can still clear.
    GCHandle thisItem = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIActionFilterSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(thisItem));
  }
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIActionFilterSwigBase_object_connect")]
  private static extern void SCIActionFilterSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  private HandleRef swigCPtr;

  /// <summary>
  /// Both connect calls read swigCPtr, which the chained constructor sets before this body runs, so
  /// they must stay after it.
  /// </summary>
  public SCIActionFilterSwigBase() : this(sclibPINVOKE.new_SCIActionFilterSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  public delegate bool SwigDelegateSCIActionFilterSwigBase_0(IntPtr action);

  private SwigDelegateSCIActionFilterSwigBase_0 swigDelegate0;

  private void SwigDirectorConnect() {
    // When no subclass override is found, swigDelegate0 stays null and null is what gets
    // registered.
    if (SwigDerivedClassHasMethod("acceptsAction", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIActionFilterSwigBase_0(SwigDirectoracceptsAction);
    // Holding the delegate in a field keeps it reachable for as long as this object is, while
    // native code may call it.
    sclibPINVOKE.SCIActionFilterSwigBase_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when the method found on the runtime type is declared in a subclass, for example a
    // class deriving from this one that overrides acceptsAction(SCIActionDescriptor).
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIActionFilterSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The descriptor is built with memory ownership set to false, so this wrapper does not take
  /// charge of the native action; a zero pointer becomes null.
  /// </summary>
  private bool SwigDirectoracceptsAction(IntPtr action) {
    return acceptsAction((action == IntPtr.Zero) ? null : new SCIActionDescriptor(action, false));
  }

  /// <summary>
  /// Parameter list used to find the acceptsAction overload by reflection.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(SCIActionDescriptor) };
}

}
