/*
 * Lets managed code implement a native wizard delegate callback. Constructing an instance creates
 * a native object and registers a weak handle to this wrapper with it. It then hands native code a
 * performUpdate delegate only when a subclass overrides that method. On a callback, the UTF-16
 * JSON string and the controller pointer are converted and passed to the managed virtual
 * performUpdate.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCINewWizDelegateSwigBase : SCINewWizDelegate {
  /// <summary>
  /// Pointer to this type's own native object, kept apart from the upcast pointer that the base
  /// class receives.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Kept in a field so the delegate stays reachable for as long as native code may call through
  /// it.
  /// </summary>
  private SwigDelegateSCINewWizDelegateSwigBase_0 swigDelegate0;

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCINewWizDelegateSwigBase_object_connect")]
  private static extern void SCINewWizDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  internal SCINewWizDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINewWizDelegateSwigBase)) {}

  internal SCINewWizDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINewWizDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINewWizDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCINewWizDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
  base.MarkObjectToBeFreed();
}

  private void SwigObjectConnect() {
    // A weak handle lets native code reach this wrapper without keeping it alive for the garbage
    // collector.
    GCHandle handle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCINewWizDelegateSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(handle));
  }

  public SCINewWizDelegateSwigBase() : this(sclibPINVOKE.new_SCINewWizDelegateSwigBase(), true) {
    SwigObjectConnect();
    // Both connect steps pass swigCPtr, so they run only after the constructor chain has stored
    // the pointer from new_SCINewWizDelegateSwigBase.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("performUpdate", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCINewWizDelegateSwigBase_0(SwigDirectorperformUpdate);
    sclibPINVOKE.SCINewWizDelegateSwigBase_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is strict, so a method declared by this class itself gives false; only an
    // override in a derived class makes a delegate.
    return methodInfo.DeclaringType.IsSubclassOf(typeof(SCINewWizDelegateSwigBase));
  }

  private void SwigDirectorperformUpdate([MarshalAs(UnmanagedType.LPWStr)] string updateJson, IntPtr pController) {
    // A zero controller pointer becomes null; otherwise each callback builds a new wrapper with
    // its ownership flag set.
    performUpdate(updateJson, pController == IntPtr.Zero ? null : new SCINewWizController(pController, true));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(string), typeof(SCINewWizController) };
  public delegate void SwigDelegateSCINewWizDelegateSwigBase_0([MarshalAs(UnmanagedType.LPWStr)] string updateJson, IntPtr pController);
}

}
