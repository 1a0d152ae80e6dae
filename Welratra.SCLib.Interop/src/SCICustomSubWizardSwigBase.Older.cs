/*
 * Lets managed subclasses supply the behaviour of a native sub-wizard object through callbacks.
 * The public constructor creates the native object and registers a weak handle to this wrapper
 * with it. It then uses reflection to find which of ten virtual methods the runtime type
 * overrides. For each overridden method, a delegate wrapping a private bridge method is stored in
 * a field, and all ten fields, null where not overridden, go to native code in one call. The
 * bridge methods turn native arguments into wrappers and turn results back into native form.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCICustomSubWizardSwigBase : SCICustomSubWizard {
  /// <summary>
  /// Native pointer as this class sees it; the base constructor receives the upcast form of the
  /// same pointer.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCICustomSubWizardSwigBase(IntPtr cPtr, bool cMemoryOwn) : base(sclibPINVOKE.SCICustomSubWizardSwigBase_SWIGUpcast(cPtr), cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCICustomSubWizardSwigBase)) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Same as the constructor above, except the caller supplies the destructor delegate given to the
  /// base instead of the default delete entry point.
  /// </summary>
  internal SCICustomSubWizardSwigBase(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCICustomSubWizardSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCICustomSubWizardSwigBase obj) {
    // A null wrapper maps to a zero pointer, so native calls receive a null object instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  ~SCICustomSubWizardSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCICustomSubWizardSwigBase_object_connect")]
  private static extern void SCICustomSubWizardSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  private void SwigObjectConnect() {
    // The weak handle lets native code refer back to this wrapper without keeping it alive; its
    // integer form is what crosses into native code.
    GCHandle objHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCICustomSubWizardSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(objHandle));
  }

  /// <summary>
  /// Creates a native object owned by this wrapper. Object connect and director connect must run
  /// after the chained constructor, because both read swigCPtr, which is set there.
  /// </summary>
  public SCICustomSubWizardSwigBase() : this(sclibPINVOKE.new_SCICustomSubWizardSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Callback signatures handed to native code, numbered to match the delegate fields and
  /// method-type arrays below; the two string-returning ones marshal their result as wide strings.
  /// </summary>
  public delegate int SwigDelegateSCICustomSubWizardSwigBase_0(IntPtr /*SCIWizard**/ pParentWizard);
  public delegate void SwigDelegateSCICustomSubWizardSwigBase_1(int lNewStateID);
  public delegate void SwigDelegateSCICustomSubWizardSwigBase_2();
  public delegate int SwigDelegateSCICustomSubWizardSwigBase_3();
  public delegate bool SwigDelegateSCICustomSubWizardSwigBase_4();
  public delegate bool SwigDelegateSCICustomSubWizardSwigBase_5();
  public delegate bool SwigDelegateSCICustomSubWizardSwigBase_6();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string /*const wchar_t**/ SwigDelegateSCICustomSubWizardSwigBase_7();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string /*const wchar_t**/ SwigDelegateSCICustomSubWizardSwigBase_8();
  public delegate IntPtr SwigDelegateSCICustomSubWizardSwigBase_9();

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Looks up an instance method, public or not, by name and exact parameter types, searching the
    // runtime type and its bases.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, 
        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | 
        System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only if the found method is declared in a type below this class, that is, overridden in
    // a subclass. Example: a subclass overriding getNextStateID gives DeclaringType equal to that
    // subclass, so true; without an override the declaring type is not a subclass, so false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCICustomSubWizardSwigBase));
    return hasDerivedMethod;
  }

  private int SwigDirectorenter(IntPtr pParentWizard) {
    // A zero native pointer becomes null; otherwise the parent wizard is wrapped with cMemoryOwn
    // false, so this wrapper does not claim ownership of it.
    return enter((pParentWizard == IntPtr.Zero) ? null : new SCIWizard(pParentWizard, false));
  }

  private void SwigDirectoronSubWizardStateTransition(int lNewStateID) {
    onSubWizardStateTransition(lNewStateID);
  }

  private void SwigDirectorexit() {
    exit();
  }

  private int SwigDirectorgetNextStateID() {
    return getNextStateID();
  }

  private bool SwigDirectorcanClientTransitionToNextState() {
    return canClientTransitionToNextState();
  }

  private bool SwigDirectorcanClientTransitionToPreviousState() {
    return canClientTransitionToPreviousState();
  }

  private bool SwigDirectorcanClientCancelWizard() {
    return canClientCancelWizard();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetRecommendedLabelForNextState() {
    return getRecommendedLabelForNextState();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetRecommendedLabelForPreviousState() {
    return getRecommendedLabelForPreviousState();
  }

  private IntPtr SwigDirectorgetPropertyBag() {
    // Hands back the raw native pointer of the managed result; a null property bag becomes a zero
    // pointer through getCPtr.
    return SCIPropertyBag.getCPtr(getPropertyBag()).Handle;
  }

  /// <summary>
  /// Held in fields so the delegates stay reachable while native code may call them; each stays
  /// null when its method is not overridden.
  /// </summary>
  private SwigDelegateSCICustomSubWizardSwigBase_0 swigDelegate0;
  private SwigDelegateSCICustomSubWizardSwigBase_1 swigDelegate1;
  private SwigDelegateSCICustomSubWizardSwigBase_2 swigDelegate2;
  private SwigDelegateSCICustomSubWizardSwigBase_3 swigDelegate3;
  private SwigDelegateSCICustomSubWizardSwigBase_4 swigDelegate4;
  private SwigDelegateSCICustomSubWizardSwigBase_5 swigDelegate5;
  private SwigDelegateSCICustomSubWizardSwigBase_6 swigDelegate6;
  private SwigDelegateSCICustomSubWizardSwigBase_7 swigDelegate7;
  private SwigDelegateSCICustomSubWizardSwigBase_8 swigDelegate8;
  private SwigDelegateSCICustomSubWizardSwigBase_9 swigDelegate9;

  /// <summary>
  /// Parameter type lists for the reflection lookup, one per callback in the same order; an empty
  /// array matches a parameterless method.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(SCIWizard) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(int) };
  private static Type[] swigMethodTypes2 = new Type[] { };
  private static Type[] swigMethodTypes3 = new Type[] { };
  private static Type[] swigMethodTypes4 = new Type[] { };
  private static Type[] swigMethodTypes5 = new Type[] { };
  private static Type[] swigMethodTypes6 = new Type[] { };
  private static Type[] swigMethodTypes7 = new Type[] { };
  private static Type[] swigMethodTypes8 = new Type[] { };
  private static Type[] swigMethodTypes9 = new Type[] { };

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("enter", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCICustomSubWizardSwigBase_0(SwigDirectorenter);
    if (SwigDerivedClassHasMethod("onSubWizardStateTransition", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCICustomSubWizardSwigBase_1(SwigDirectoronSubWizardStateTransition);
    if (SwigDerivedClassHasMethod("exit", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCICustomSubWizardSwigBase_2(SwigDirectorexit);
    if (SwigDerivedClassHasMethod("getNextStateID", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCICustomSubWizardSwigBase_3(SwigDirectorgetNextStateID);
    if (SwigDerivedClassHasMethod("canClientTransitionToNextState", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCICustomSubWizardSwigBase_4(SwigDirectorcanClientTransitionToNextState);
    if (SwigDerivedClassHasMethod("canClientTransitionToPreviousState", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCICustomSubWizardSwigBase_5(SwigDirectorcanClientTransitionToPreviousState);
    if (SwigDerivedClassHasMethod("canClientCancelWizard", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCICustomSubWizardSwigBase_6(SwigDirectorcanClientCancelWizard);
    if (SwigDerivedClassHasMethod("getRecommendedLabelForNextState", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCICustomSubWizardSwigBase_7(SwigDirectorgetRecommendedLabelForNextState);
    if (SwigDerivedClassHasMethod("getRecommendedLabelForPreviousState", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCICustomSubWizardSwigBase_8(SwigDirectorgetRecommendedLabelForPreviousState);
    if (SwigDerivedClassHasMethod("getPropertyBag", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCICustomSubWizardSwigBase_9(SwigDirectorgetPropertyBag);
    // All ten delegates go over in one call, including nulls for the methods the subclass leaves
    // alone.
    sclibPINVOKE.SCICustomSubWizardSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

}

}
