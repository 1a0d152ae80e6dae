/*
 * Lets a managed subclass act as a native action. The constructor creates the native object, links
 * it to this instance through a weak GCHandle, and then registers a perform callback only when a
 * subclass overrides perform. Native calls to that callback wrap the context pointer as a
 * non-owning SCIActionContext, and the managed result is converted to int before it is returned.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionSwigBase : SCIAction {
  internal SCIActionSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionSwigBase)) {
  }

  /// <summary>
  /// The upcast pointer goes to SCIAction with the destructor delegate, while swigCPtr keeps this
  /// type's own pointer.
  /// </summary>
  internal SCIActionSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle;  } 
  ~SCIActionSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle lets native code refer back to this object without keeping it alive.
    GCHandle thisItem = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIActionSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(thisItem));
  }
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIActionSwigBase_object_connect")]
  private static extern void SCIActionSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  private HandleRef swigCPtr;

  /// <summary>
  /// The connect calls rely on swigCPtr, which the chained constructor sets before this body runs.
  /// </summary>
  public SCIActionSwigBase() : this(sclibPINVOKE.new_SCIActionSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  public delegate int SwigDelegateSCIActionSwigBase_0(IntPtr pActionCtxt);

  private SwigDelegateSCIActionSwigBase_0 swigDelegate0;

  private void SwigDirectorConnect() {
    // Without an override in a subclass, swigDelegate0 stays null and null is registered.
    if (SwigDerivedClassHasMethod("perform", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIActionSwigBase_0(SwigDirectorperform);
    // The field keeps the delegate reachable for as long as this object is.
    sclibPINVOKE.SCIActionSwigBase_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only if the perform(SCIActionContext) method found on the runtime type is declared by a
    // subclass.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIActionSwigBase));
    return hasDerivedMethod;
  }

  private int SwigDirectorperform(IntPtr pActionCtxt) {
    // The context is passed as not owned, and a zero pointer becomes null; the value perform
    // returns is cast to int for the native side.
    return (int)perform((pActionCtxt == IntPtr.Zero) ? null : new SCIActionContext(pActionCtxt, false));
  }

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(SCIActionContext) };
}

}
