/*
 * Lets a managed subclass act as a native action delegate. The public constructor creates the
 * native object, registers a weak handle to this wrapper with it, and then connects a callback for
 * asyncActionHasCompleted if a subclass overrides that method. Native calls then enter
 * SwigDirectorasyncActionHasCompleted, which wraps the raw pointers and dispatches to the
 * override. The callback is kept in swigDelegate0, so it stays reachable for as long as this
 * wrapper does.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCIActionDelegateSwigBase : SCIActionDelegate {
  private HandleRef swigCPtr;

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

  private void SwigObjectConnect() {
    // A weak handle does not by itself keep this wrapper from being collected.
    GCHandle gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIActionDelegateSwigBase_object_connect(SCIActionDelegateSwigBase.getCPtr(this), GCHandle.ToIntPtr(gcHandle));
  }

  public SCIActionDelegateSwigBase() : this(sclibPINVOKE.new_SCIActionDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // If the method is not overridden, swigDelegate0 stays null, and that null is what
    // director_connect receives.
    if (SwigDerivedClassHasMethod("asyncActionHasCompleted", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIActionDelegateSwigBase_0(SwigDirectorasyncActionHasCompleted);
    sclibPINVOKE.SCIActionDelegateSwigBase_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The lookup matches the name and the exact parameter types in swigMethodTypes0. If a class
    // Foo derived from this one overrides the method, DeclaringType is Foo and the result is true.
    // If no override exists, the method is declared by SCIActionDelegate and the result is false.
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIActionDelegateSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectorasyncActionHasCompleted(IntPtr pAction, IntPtr pActionCtxt) {
    // Zero pointers become null; any other pointer gets a new wrapper with cMemoryOwn set to true.
    asyncActionHasCompleted((pAction == IntPtr.Zero) ? null : new SCIAction(pAction, true), (pActionCtxt == IntPtr.Zero) ? null : new SCIActionContext(pActionCtxt, true));
  }

  public delegate void SwigDelegateSCIActionDelegateSwigBase_0(IntPtr pAction, IntPtr pActionCtxt);

  private SwigDelegateSCIActionDelegateSwigBase_0 swigDelegate0;

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIActionDelegateSwigBase_object_connect")]
  private static extern void SCIActionDelegateSwigBase_object_connect(HandleRef /*the c++ object*/ nativeObj, IntPtr /*the c# object*/ managedObj);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(SCIAction), typeof(SCIActionContext) };
}

}
