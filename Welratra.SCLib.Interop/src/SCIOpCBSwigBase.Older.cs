/*
 * Lets a managed subclass receive _operationComplete calls from native code. The public
 * constructor creates a native object that this wrapper owns, registers a weak GCHandle to the
 * wrapper with it, and then registers a delegate only if the runtime type overrides
 * _operationComplete. Calls through that delegate reach the override via
 * SwigDirector_operationComplete.
 */
namespace Welratra.SCLib.Interop {
using Welratra.SCLib.Interop.Utils;

using System;
using System.Runtime.InteropServices;
using System.Reflection;

public class SCIOpCBSwigBase : SCIOpCB {
  private HandleRef swigCPtr;
  /// <summary>
  /// Keeps the delegate reachable for as long as this wrapper lives, because a delegate referenced
  /// only by native code could be collected.
  /// </summary>
  private SwigDelegateSCIOpCBSwigBase_0 swigDelegate0;

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIOpCBSwigBase_object_connect")]
  private static extern void SCIOpCBSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  internal SCIOpCBSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpCBSwigBase) {
  }

  internal SCIOpCBSwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpCBSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOpCBSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpCBSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle does not keep the wrapper alive, so native code that holds it cannot prevent
    // collection.
    System.Runtime.InteropServices.GCHandle gch = System.Runtime.InteropServices.GCHandle.Alloc(this, GCHandleType.Weak);
    SCIOpCBSwigBase_object_connect(SCIOpCBSwigBase.getCPtr(this), GCHandle.ToIntPtr(gch));
  }

  public SCIOpCBSwigBase() : this(sclibPINVOKE.new_SCIOpCBSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // For a subclass that overrides _operationComplete, DeclaringType is that subclass, so a
    // delegate is created. For SCIOpCBSwigBase itself, or for a subclass without an override, the
    // method resolves to SCIOpCB, IsSubclassOf is false, and null is passed to director_connect.
    if (SwigDerivedClassHasMethod("_operationComplete", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIOpCBSwigBase_0(SwigDirector_operationComplete);
    sclibPINVOKE.SCIOpCBSwigBase_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIOpCBSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirector_operationComplete(uint lSerialNum, ushort res) {
    // The virtual call dispatches to the subclass override.
    _operationComplete(lSerialNum, res);
  }

  public delegate void SwigDelegateSCIOpCBSwigBase_0(uint lSerialNum, ushort res);

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(uint), typeof(ushort) };
}

}
