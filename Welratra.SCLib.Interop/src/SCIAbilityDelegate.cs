/*
 * Two layers let the native library and C# code share one ability delegate. SCIAbilityDelegate
 * forwards each call to the native object, turning Ability and Prereq values into ints.
 * SCIAbilityDelegateSwigBase, built through its public constructor, creates a native object of its
 * own and gives it a weak handle to itself. It then registers one callback for each of the
 * thirteen methods that a subclass overrides. Native calls come back through the SwigDirector
 * methods, which turn the ints back into enums and call the virtual methods. Methods a subclass
 * leaves alone get no callback.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

/// <summary>
/// Wraps the native ability delegate: the platform tells the library which abilities it has and which prerequisites it can suggest, request or enable.
/// </summary>
public class SCIAbilityDelegate : SCIObj {
  /// <summary>
  /// Pointer at this class's level. The SCIObj base keeps the upcast one, and getNativeCPtr returns
  /// this one.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIAbilityDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIAbilityDelegate) {
  }

  /// <summary>
  /// The base receives the pointer converted to the SCIObj level, together with the ownership flag
  /// and the destructor, so freeing is handled there rather than here.
  /// </summary>
  internal SCIAbilityDelegate(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAbilityDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAbilityDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  ~SCIAbilityDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isAlwaysDisallowed(Ability ability) {
    // The enum crosses as its int value, so Ability's numbering must match the native side's.
    bool ret = sclibPINVOKE.SCIAbilityDelegate_isAlwaysDisallowed(swigCPtr, (int)ability);
    return ret;
  }

  public virtual bool isAlwaysAvailable(Ability ability) {
    bool ret = sclibPINVOKE.SCIAbilityDelegate_isAlwaysAvailable(swigCPtr, (int)ability);
    return ret;
  }

  public virtual bool isPrereq(Prereq prereq, Ability ability) {
    // The argument order is prerequisite first, then ability, and the callback form below keeps
    // the same order.
    bool ret = sclibPINVOKE.SCIAbilityDelegate_isPrereq(swigCPtr, (int)prereq, (int)ability);
    return ret;
  }

  public virtual bool canSuggestPrereq(Prereq prerequisite) {
    bool ret = sclibPINVOKE.SCIAbilityDelegate_canSuggestPrereq(swigCPtr, (int)prerequisite);
    return ret;
  }

  public virtual bool canRequestPrereq(Prereq prerequisite) {
    bool ret = sclibPINVOKE.SCIAbilityDelegate_canRequestPrereq(swigCPtr, (int)prerequisite);
    return ret;
  }

  public virtual bool canEnablePrereq(Prereq prerequisite) {
    bool ret = sclibPINVOKE.SCIAbilityDelegate_canEnablePrereq(swigCPtr, (int)prerequisite);
    return ret;
  }

  public virtual bool suggestPrereq(Prereq prerequisite) {
    bool ret = sclibPINVOKE.SCIAbilityDelegate_suggestPrereq(swigCPtr, (int)prerequisite);
    return ret;
  }

  public virtual bool requestPrereq(Prereq prerequisite) {
    bool ret = sclibPINVOKE.SCIAbilityDelegate_requestPrereq(swigCPtr, (int)prerequisite);
    return ret;
  }

  public virtual bool enablePrereq(Prereq prerequisite) {
    bool ret = sclibPINVOKE.SCIAbilityDelegate_enablePrereq(swigCPtr, (int)prerequisite);
    return ret;
  }

  /// <summary>
  /// Returns the native int unchanged; no enum is applied to it.
  /// </summary>
  public virtual int getIOSControlPanelSwipeDirection() {
    int ret = sclibPINVOKE.SCIAbilityDelegate_getIOSControlPanelSwipeDirection(swigCPtr);
    return ret;
  }

  public virtual bool requireFineLocationPermission() {
    bool ret = sclibPINVOKE.SCIAbilityDelegate_requireFineLocationPermission(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A null listener is passed as a zero pointer.
  /// </summary>
  public virtual void initialize(SCIAbilityListener listener) {
    sclibPINVOKE.SCIAbilityDelegate_initialize(swigCPtr, SCIAbilityListener.getCPtr(listener));
  }

  public virtual void shutdown() {
    sclibPINVOKE.SCIAbilityDelegate_shutdown(swigCPtr);
  }

}

/// <summary>
/// Lets a C# subclass act as the ability delegate (handed out by SCLibDelegateFactory); native calls to the methods below reach its overrides.
/// </summary>
public class SCIAbilityDelegateSwigBase : SCIAbilityDelegate {
  private HandleRef swigCPtr;
  /// <summary>
  /// The delegate fields keep each callback reachable for as long as this object lives. Native code
  /// holds only function pointers to them, and a delegate the runtime has collected could not be
  /// called back. A field stays null when its method is not overridden.
  /// </summary>
  private SwigDelegateSCIAbilityDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIAbilityDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIAbilityDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCIAbilityDelegateSwigBase_3 swigDelegate3;
  private SwigDelegateSCIAbilityDelegateSwigBase_4 swigDelegate4;
  private SwigDelegateSCIAbilityDelegateSwigBase_5 swigDelegate5;
  private SwigDelegateSCIAbilityDelegateSwigBase_6 swigDelegate6;
  private SwigDelegateSCIAbilityDelegateSwigBase_7 swigDelegate7;
  private SwigDelegateSCIAbilityDelegateSwigBase_8 swigDelegate8;
  private SwigDelegateSCIAbilityDelegateSwigBase_9 swigDelegate9;
  private SwigDelegateSCIAbilityDelegateSwigBase_10 swigDelegate10;
  private SwigDelegateSCIAbilityDelegateSwigBase_11 swigDelegate11;
  private SwigDelegateSCIAbilityDelegateSwigBase_12 swigDelegate12;

  /// <summary>
  /// Gives the native object the handle of its managed counterpart.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIAbilityDelegateSwigBase_object_connect")]
  private static extern void SCIAbilityDelegateSwigBase_object_connect(HandleRef nativeObj, global::System.IntPtr managedObj);

  /// <summary>
  /// The internal constructors wrap an existing native object and never call the two connect
  /// methods, so no callbacks are wired for such wrappers.
  /// </summary>
  internal SCIAbilityDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIAbilityDelegateSwigBase) {
  }

  internal SCIAbilityDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAbilityDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAbilityDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  ~SCIAbilityDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  /// <summary>
  /// Adds nothing. Freeing goes through the SCIObj base, which received the ownership flag.
  /// </summary>
  protected override void MarkObjectToBeFreed()
  {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect()
  {
    // The handle is weak, so on its own it does not keep this object from being collected.
    GCHandle gcH = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIAbilityDelegateSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(gcH));
  }

  /// <summary>
  /// Creates and owns a fresh native object, then connects it: first the managed handle, then the
  /// callbacks. The callbacks are chosen by the runtime type, so a subclass's overrides are already
  /// visible here even though the subclass constructor body has not yet run.
  /// </summary>
  public SCIAbilityDelegateSwigBase() : this(sclibPINVOKE.new_SCIAbilityDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Only methods overridden in a subclass get a delegate; a null one leaves the native default.
    if (SwigDerivedClassHasMethod("isAlwaysDisallowed", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIAbilityDelegateSwigBase_0(SwigDirectorisAlwaysDisallowed);
    if (SwigDerivedClassHasMethod("isAlwaysAvailable", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIAbilityDelegateSwigBase_1(SwigDirectorisAlwaysAvailable);
    if (SwigDerivedClassHasMethod("isPrereq", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIAbilityDelegateSwigBase_2(SwigDirectorisPrereq);
    if (SwigDerivedClassHasMethod("canSuggestPrereq", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIAbilityDelegateSwigBase_3(SwigDirectorcanSuggestPrereq);
    if (SwigDerivedClassHasMethod("canRequestPrereq", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIAbilityDelegateSwigBase_4(SwigDirectorcanRequestPrereq);
    if (SwigDerivedClassHasMethod("canEnablePrereq", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIAbilityDelegateSwigBase_5(SwigDirectorcanEnablePrereq);
    if (SwigDerivedClassHasMethod("suggestPrereq", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIAbilityDelegateSwigBase_6(SwigDirectorsuggestPrereq);
    if (SwigDerivedClassHasMethod("requestPrereq", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIAbilityDelegateSwigBase_7(SwigDirectorrequestPrereq);
    if (SwigDerivedClassHasMethod("enablePrereq", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCIAbilityDelegateSwigBase_8(SwigDirectorenablePrereq);
    if (SwigDerivedClassHasMethod("getIOSControlPanelSwipeDirection", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCIAbilityDelegateSwigBase_9(SwigDirectorgetIOSControlPanelSwipeDirection);
    if (SwigDerivedClassHasMethod("requireFineLocationPermission", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateSCIAbilityDelegateSwigBase_10(SwigDirectorrequireFineLocationPermission);
    if (SwigDerivedClassHasMethod("initialize", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateSCIAbilityDelegateSwigBase_11(SwigDirectorinitialize);
    if (SwigDerivedClassHasMethod("shutdown", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateSCIAbilityDelegateSwigBase_12(SwigDirectorshutdown);
    // The delegates go across by position, 0 through 12. A null delegate is marshalled as a null
    // function pointer.
    sclibPINVOKE.SCIAbilityDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetType gives the runtime subclass, and the exact parameter-type list selects the one
    // overload. The MethodInfo found is the most-derived declaration of that method.
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false both for this class itself and for SCIAbilityDelegate, so only a
    // declaration in a class below this one counts. Example: for a subclass that overrides only
    // isPrereq, the check is true for isPrereq, whose DeclaringType is the subclass. It is false
    // for shutdown, whose DeclaringType is SCIAbilityDelegate.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIAbilityDelegateSwigBase));
    return hasDerivedMethod;
  }

  private bool SwigDirectorisAlwaysDisallowed(int ability) {
    // The cast does not check the value: an int that matches no named Ability member still arrives
    // as an Ability.
    return isAlwaysDisallowed((Ability)ability);
  }

  private bool SwigDirectorisAlwaysAvailable(int ability) {
    return isAlwaysAvailable((Ability)ability);
  }

  /// <summary>
  /// The int pair arrives in native order, prerequisite first, and is cast to the two enums without
  /// any check.
  /// </summary>
  private bool SwigDirectorisPrereq(int prereq, int ability) {
    return isPrereq((Prereq)prereq, (Ability)ability);
  }

  private bool SwigDirectorcanSuggestPrereq(int prerequisite) {
    return canSuggestPrereq((Prereq)prerequisite);
  }

  private bool SwigDirectorcanRequestPrereq(int prerequisite) {
    return canRequestPrereq((Prereq)prerequisite);
  }

  private bool SwigDirectorcanEnablePrereq(int prerequisite) {
    return canEnablePrereq((Prereq)prerequisite);
  }

  private bool SwigDirectorsuggestPrereq(int prerequisite) {
    return suggestPrereq((Prereq)prerequisite);
  }

  private bool SwigDirectorrequestPrereq(int prerequisite) {
    return requestPrereq((Prereq)prerequisite);
  }

  private bool SwigDirectorenablePrereq(int prerequisite) {
    return enablePrereq((Prereq)prerequisite);
  }

  private int SwigDirectorgetIOSControlPanelSwipeDirection() {
    return getIOSControlPanelSwipeDirection();
  }

  private bool SwigDirectorrequireFineLocationPermission() {
    return requireFineLocationPermission();
  }

  private void SwigDirectorinitialize(IntPtr listener) {
    // A non-zero listener pointer gets a new wrapper created with ownership, so that wrapper
    // registers the native listener for freeing. A zero pointer becomes null.
    initialize((listener == IntPtr.Zero) ? null : new SCIAbilityListener(listener, true));
  }

  private void SwigDirectorshutdown() {
    shutdown();
  }

  /// <summary>
  /// Each delegate type is the int-based form of one virtual method and uses the same numbering as
  /// the fields and the type arrays. These signatures are what native code calls through.
  /// </summary>
  public delegate bool SwigDelegateSCIAbilityDelegateSwigBase_0(int ability);
  public delegate bool SwigDelegateSCIAbilityDelegateSwigBase_1(int ability);
  public delegate bool SwigDelegateSCIAbilityDelegateSwigBase_2(int prereq, int ability);
  public delegate bool SwigDelegateSCIAbilityDelegateSwigBase_3(int prerequisite);
  public delegate bool SwigDelegateSCIAbilityDelegateSwigBase_4(int prerequisite);
  public delegate bool SwigDelegateSCIAbilityDelegateSwigBase_5(int prerequisite);
  public delegate bool SwigDelegateSCIAbilityDelegateSwigBase_6(int prerequisite);
  public delegate bool SwigDelegateSCIAbilityDelegateSwigBase_7(int prerequisite);
  public delegate bool SwigDelegateSCIAbilityDelegateSwigBase_8(int prerequisite);
  public delegate int SwigDelegateSCIAbilityDelegateSwigBase_9();
  public delegate bool SwigDelegateSCIAbilityDelegateSwigBase_10();
  public delegate void SwigDelegateSCIAbilityDelegateSwigBase_11(IntPtr listener);
  public delegate void SwigDelegateSCIAbilityDelegateSwigBase_12();

  /// <summary>
  /// Parameter-type lists for SwigDerivedClassHasMethod, one per method in the same numbering. Each
  /// must list the public method's parameter types exactly, or GetMethod finds no match for that
  /// name.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(Ability) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(Ability) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(Prereq), typeof(Ability) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(Prereq) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(Prereq) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(Prereq) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(Prereq) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(Prereq) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(Prereq) };
  /// <summary>
  /// An empty array selects the parameterless overload.
  /// </summary>
  private static Type[] swigMethodTypes9 = new Type[] {  };
  private static Type[] swigMethodTypes10 = new Type[] {  };
  private static Type[] swigMethodTypes11 = new Type[] { typeof(SCIAbilityListener) };
  private static Type[] swigMethodTypes12 = new Type[] {  };
}

}
