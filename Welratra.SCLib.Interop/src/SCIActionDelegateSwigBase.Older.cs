/*
 * Lets managed code implement the native action delegate. The public constructor creates a native
 * object, links it back to this wrapper through a weak GCHandle, and registers a callback when a
 * subclass overrides asyncActionHasCompleted. When native code invokes that callback with raw
 * pointers, they are wrapped as non-owning SCIAction and SCIActionContext objects and passed to
 * the override.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIActionDelegateSwigBase : SCIActionDelegate {
  private HandleRef swigCPtr;
  // hold a reference to the delegate so that it won't get collected
  private SwigDelegateSCIActionDelegateSwigBase_0 swigDelegate0;

  private void SwigObjectConnect() {
    // Create a GCHandle to myself, but weakly as C# carries a reference to me
    GCHandle weakThisHandle = GCHandle.Alloc(this, GCHandleType.Weak);

    // Tell C++ about the C# object
    SCIActionDelegateSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(weakThisHandle));
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIActionDelegateSwigBase_object_connect")]
  private static extern void SCIActionDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  internal SCIActionDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionDelegateSwigBase)) {
  }
  internal SCIActionDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }


  /// <summary>
  /// Both connect steps read swigCPtr, so they must run after the chained constructor has stored
  /// it. The wrapper owns the new native object.
  /// </summary>
  public SCIActionDelegateSwigBase() : this(sclibPINVOKE.new_SCIActionDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Only an override declared below this class counts. Otherwise the delegate field stays null
    // and null is passed to the native connect call.
    if (SwigDerivedClassHasMethod("asyncActionHasCompleted", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIActionDelegateSwigBase_0(SwigDirectorasyncActionHasCompleted);
    sclibPINVOKE.SCIActionDelegateSwigBase_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Take a subclass that overrides asyncActionHasCompleted(SCIAction, SCIActionContext):
    // DeclaringType is that subclass, so the result is true. With no override, the method is found
    // on SCIActionDelegate, which is not a subclass, so the result is false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIActionDelegateSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectorasyncActionHasCompleted(IntPtr pAction, IntPtr pActionCtxt) {
    // Both wrappers are built with ownership false, so neither is registered for release by the
    // managed side. A zero pointer becomes a null argument.
    asyncActionHasCompleted((pAction == IntPtr.Zero) ? null : new SCIAction(pAction, false), (pActionCtxt == IntPtr.Zero) ? null : new SCIActionContext(pActionCtxt, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(SCIAction), typeof(SCIActionContext) };
  public delegate void SwigDelegateSCIActionDelegateSwigBase_0(IntPtr pAction, IntPtr pActionCtxt);
}

}
