/*
 * Lets managed code subclass a native operation callback. The public constructor creates and owns
 * a native object, registers a weak handle to the wrapper with it, then hands native code a
 * delegate that reaches an _operationComplete override, or null when no subclass overrides it.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpCBSwigBase : SCIOpCB {
  private HandleRef swigCPtr;

  internal SCIOpCBSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpCBSwigBase)) {
  }

  internal SCIOpCBSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpCBSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static new HandleRef getCPtr(SCIOpCBSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpCBSwigBase() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // Weak, so the handle given to native code does not itself keep this wrapper from being
    // collected.
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIOpCBSwigBase_object_connect(SCIOpCBSwigBase.getCPtr(this), GCHandle.ToIntPtr(gch));
  }

  [System.Runtime.InteropServices.DllImport("sclib-csharp", EntryPoint="CSharp_SCIOpCBSwigBase_object_connect")]
  private static extern void SCIOpCBSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  public SCIOpCBSwigBase() : this(sclibPINVOKE.new_SCIOpCBSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("_operationComplete", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIOpCBSwigBase_0(SwigDirector_operationComplete);
    sclibPINVOKE.SCIOpCBSwigBase_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// GetMethod returns the most derived matching instance method; it counts only if declared in a
  /// subclass. An override in a subclass gives true; on a plain SCIOpCBSwigBase the method's
  /// declarer is SCIOpCB, so false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIOpCBSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirector_operationComplete(uint lSerialNum, ushort res) {
    _operationComplete(lSerialNum, res);
  }

  public delegate void SwigDelegateSCIOpCBSwigBase_0(uint lSerialNum, ushort res);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(uint), typeof(ushort) };
  /// <summary>
  /// Held in a field so the delegate lives as long as this wrapper, since native code keeps only a
  /// pointer to it.
  /// </summary>
  private SwigDelegateSCIOpCBSwigBase_0 swigDelegate0;
}

}
