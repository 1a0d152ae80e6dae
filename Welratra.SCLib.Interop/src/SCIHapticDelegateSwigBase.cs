/*
 * Lets managed subclasses implement the haptic delegate that native code calls. Construction
 * creates the native object, registers a weak GC handle to this wrapper, and builds a delegate for
 * each vibrate overload that the runtime type overrides. It then hands both delegate slots to
 * native code, with null for any overload that is not overridden. Native calls arrive through the
 * SwigDirectorvibrate methods, which dispatch to the virtual vibrate.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIHapticDelegateSwigBase : SCIHapticDelegate {
  private HandleRef swigCPtr;
  /// <summary>
  /// One delegate field per overload keeps each passed delegate reachable while this wrapper lives.
  /// </summary>
  private SwigDelegateSCIHapticDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIHapticDelegateSwigBase_1 swigDelegate1;

  internal SCIHapticDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIHapticDelegateSwigBase) {
  }

  internal SCIHapticDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIHapticDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIHapticDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIHapticDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle lets native code locate this wrapper without preventing its collection.
    System.Runtime.InteropServices.GCHandle gch = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
    SCIHapticDelegateSwigBase_object_connect(getCPtr(this), System.Runtime.InteropServices.GCHandle.ToIntPtr(gch));
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIHapticDelegateSwigBase_object_connect")]
  private static extern void SCIHapticDelegateSwigBase_object_connect(global::System.Runtime.InteropServices.HandleRef nativeObj, global::System.IntPtr managedObj);

  /// <summary>
  /// Connecting follows the chained constructor because both steps pass the swigCPtr it sets.
  /// </summary>
  public SCIHapticDelegateSwigBase() : this(sclibPINVOKE.new_SCIHapticDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Takes int because VibrationType crosses the boundary as its integer value.
  /// </summary>
  public delegate bool SwigDelegateSCIHapticDelegateSwigBase_0(int type);
  public delegate bool SwigDelegateSCIHapticDelegateSwigBase_1();

  private void SwigDirectorConnect() {
    // Both overloads share one name, so each check selects by parameter types. A subclass that
    // overrides only vibrate() sets swigDelegate1 and leaves swigDelegate0 null.
    if (SwigDerivedClassHasMethod("vibrate", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIHapticDelegateSwigBase_0(SwigDirectorvibrate__SWIG_0);
    if (SwigDerivedClassHasMethod("vibrate", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIHapticDelegateSwigBase_1(SwigDirectorvibrate__SWIG_1);
    sclibPINVOKE.SCIHapticDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // The result is true only when the method found on the runtime type was declared in a subclass
    // of this class.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIHapticDelegateSwigBase));
    return hasDerivedMethod;
  }

  private bool SwigDirectorvibrate__SWIG_0(int type) {
    // Converts the int back to VibrationType; a value with no named member passes through
    // unchanged.
    return vibrate((VibrationType)type);
  }

  private bool SwigDirectorvibrate__SWIG_1() {
    return vibrate();
  }

  private static Type[] swigMethodTypes0 = new Type[]{typeof(VibrationType) };
  /// <summary>
  /// An empty array matches only the parameterless overload.
  /// </summary>
  private static Type[] swigMethodTypes1 = new Type[]{  };
}

}
