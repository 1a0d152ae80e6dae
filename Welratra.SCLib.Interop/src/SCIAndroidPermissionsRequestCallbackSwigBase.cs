/*
 * Lets managed subclasses implement the permissions callback that native code invokes. The public
 * constructor creates a native object owned by this wrapper and then registers it with the native
 * side. It registers two things: a weak GCHandle to this instance, and a delegate for
 * onPermissionsRequestComplete. The delegate is non-null only when a subclass overrides that
 * method. Native invocations then route through SwigDirectoronPermissionsRequestComplete to the
 * virtual override.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIAndroidPermissionsRequestCallbackSwigBase : SCIAndroidPermissionsRequestCallback {
  private HandleRef swigCPtr;
  /// <summary>
  /// Storing the delegate in a field keeps it reachable for as long as this wrapper lives, while
  /// native code holds it.
  /// </summary>
  private SwigDelegateSCIAndroidPermissionsRequestCallbackSwigBase_0 swigDelegate0;

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIAndroidPermissionsRequestCallbackSwigBase_object_connect")]
  private static extern void SCIAndroidPermissionsRequestCallbackSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  internal SCIAndroidPermissionsRequestCallbackSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAndroidPermissionsRequestCallbackSwigBase)) {
  }

  internal SCIAndroidPermissionsRequestCallbackSwigBase(IntPtr cPtr, bool cMemoryOwn,  Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAndroidPermissionsRequestCallbackSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAndroidPermissionsRequestCallbackSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIAndroidPermissionsRequestCallbackSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect()
  {
    // A weak handle does not keep this object alive, so the native side's reference does not
    // prevent garbage collection.
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIAndroidPermissionsRequestCallbackSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(gch));
  }

  /// <summary>
  /// Both connect steps use swigCPtr, which the chained constructor has already set.
  /// </summary>
  public SCIAndroidPermissionsRequestCallbackSwigBase() : this(sclibPINVOKE.new_SCIAndroidPermissionsRequestCallbackSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // For a plain SwigBase instance, the method found is declared by a non-derived class, so the
    // test fails and null is passed as the delegate.
    if (SwigDerivedClassHasMethod("onPermissionsRequestComplete", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIAndroidPermissionsRequestCallbackSwigBase_0(SwigDirectoronPermissionsRequestComplete);
    sclibPINVOKE.SCIAndroidPermissionsRequestCallbackSwigBase_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // GetMethod returns the override's own declaration, so DeclaringType is the subclass that
    // overrides. IsSubclassOf is false for SCIAndroidPermissionsRequestCallbackSwigBase itself.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIAndroidPermissionsRequestCallbackSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectoronPermissionsRequestComplete(bool permissionsGranted) {
    onPermissionsRequestComplete(permissionsGranted);
  }

  public delegate void SwigDelegateSCIAndroidPermissionsRequestCallbackSwigBase_0(bool permissionsGranted);

  /// <summary>
  /// The exact parameter list used to select the onPermissionsRequestComplete overload that takes
  /// one bool.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(bool) };
}

}
