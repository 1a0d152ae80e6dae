/*
 * Lets a managed subclass implement perform for a native action. The public constructor creates
 * the native object, gives it a weak GCHandle to this wrapper, and registers a perform callback
 * only if a subclass overrides perform. Native calls to perform arrive through
 * SwigDirectorperform, which wraps the context pointer and converts the managed result to int.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionSwigBase : SCIAction {
  private HandleRef swigCPtr;
  /// <summary>
  /// Kept in a field so the delegate given to native code stays reachable as long as this wrapper;
  /// it stays null without an override.
  /// </summary>
  private SwigDelegateSCIActionSwigBase_0 swigDelegate0;

  internal SCIActionSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionSwigBase)) {
  }

  internal SCIActionSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionSwigBase() {
    MarkObjectToBeFreed();
  }

  override protected void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIActionSwigBase_object_connect")]
  private static extern void SCIActionSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);
  private void SwigObjectConnect() {
    // A weak handle does not keep this wrapper alive, so the native link does not prevent
    // collection.
    GCHandle managedObj = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIActionSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(managedObj));
  }

  /// <summary>
  /// Runs after the chained constructor has set swigCPtr, which both connect steps pass to native
  /// code.
  /// </summary>
  public SCIActionSwigBase() : this(sclibPINVOKE.new_SCIActionSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Only an override declared below this class counts; otherwise a null delegate is passed to
    // director_connect.
    if (SwigDerivedClassHasMethod("perform", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIActionSwigBase_0(SwigDirectorperform);
    sclibPINVOKE.SCIActionSwigBase_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Example: a subclass that declares perform(SCIActionContext) is the DeclaringType, so the
    // result is true; if only inherited versions exist, the declaring type is not below
    // SCIActionSwigBase and the result is false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIActionSwigBase));
    return hasDerivedMethod;
  }

  private int SwigDirectorperform(IntPtr pActionCtxt) {
    // The result of perform is cast to int to match the delegate's return type; a zero pointer
    // becomes a null context, and any other is wrapped with ownership true.
    return (int)perform((pActionCtxt == IntPtr.Zero) ? null : new SCIActionContext(pActionCtxt, true));
  }

  /// <summary>
  /// Parameter list that selects the perform overload during reflection.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(SCIActionContext) };
  public delegate int SwigDelegateSCIActionSwigBase_0(IntPtr pActionCtxt);
}
}
