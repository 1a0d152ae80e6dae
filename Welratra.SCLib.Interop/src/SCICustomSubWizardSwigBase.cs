/*
 * Lets a managed subclass act as the native custom sub-wizard by answering native callbacks. The
 * public constructor creates a native object and links a weak GCHandle to it. It then uses
 * reflection to find which of fourteen methods the runtime type overrides, wraps only those in
 * delegates and hands all fourteen slots, null for the rest, to native code. Native calls then
 * reach the private SwigDirector methods, which turn raw pointers and ints into managed types,
 * call the overriding method and turn managed results back into raw pointers.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;


namespace Welratra.SCLib.Interop
{
public class SCICustomSubWizardSwigBase : SCICustomSubWizard {
  /// <summary>
  /// Holds the pointer for this exact type as passed in, while the base class receives the upcast
  /// pointer; HandleRef keeps this object reachable for the length of each P/Invoke call that takes
  /// it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Each delegate field stays null unless the runtime type overrides the matching method; keeping
  /// the delegates in fields keeps them reachable for as long as this object is, since native code
  /// only holds the function pointers.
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
  private SwigDelegateSCICustomSubWizardSwigBase_10 swigDelegate10;
  private SwigDelegateSCICustomSubWizardSwigBase_11 swigDelegate11;
  private SwigDelegateSCICustomSubWizardSwigBase_12 swigDelegate12;
  private SwigDelegateSCICustomSubWizardSwigBase_13 swigDelegate13;

  /// <summary>
  /// Hands native code the weak GCHandle pointer so a native object can be mapped back to this
  /// managed instance.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCICustomSubWizardSwigBase_object_connect")]
  private static extern void SCICustomSubWizardSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  /// <summary>
  /// Wraps an existing native pointer with delete_SCICustomSubWizardSwigBase as the destructor; it
  /// connects neither the object nor the directors, so callbacks only reach objects built by the
  /// public constructor.
  /// </summary>
  internal SCICustomSubWizardSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCICustomSubWizardSwigBase))
  {
  }

  /// <summary>
  /// The base receives the pointer converted by SWIGUpcast, while swigCPtr keeps cPtr unchanged for
  /// calls typed to this class.
  /// </summary>
  internal SCICustomSubWizardSwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCICustomSubWizardSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCICustomSubWizardSwigBase obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of a
    // dereference failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer only marks the object for freeing through the base class; the override below
  /// adds nothing of its own.
  /// </summary>
  ~SCICustomSubWizardSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle does not keep this object alive, so it alone does not stop collection of the
    // wrapper.
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    SCICustomSubWizardSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(gch));
  }

  /// <summary>
  /// The chained constructor must set swigCPtr first, because both connect steps pass it to native
  /// code.
  /// </summary>
  public SCICustomSubWizardSwigBase() : this(sclibPINVOKE.new_SCICustomSubWizardSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // For example, if a subclass overrides only exit, only swigDelegate2 is set and the other
    // thirteen slots go to native code as null.
    if (SwigDerivedClassHasMethod("enter", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCICustomSubWizardSwigBase_0(SwigDirectorenter);
    if (SwigDerivedClassHasMethod("onSubWizardStateTransition", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCICustomSubWizardSwigBase_1(SwigDirectoronSubWizardStateTransition);
    if (SwigDerivedClassHasMethod("exit", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCICustomSubWizardSwigBase_2(SwigDirectorexit);
    if (SwigDerivedClassHasMethod("getNextStateID", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCICustomSubWizardSwigBase_3(SwigDirectorgetNextStateID);
    if (SwigDerivedClassHasMethod("getWizardPageProperties", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCICustomSubWizardSwigBase_4(SwigDirectorgetWizardPageProperties);
    if (SwigDerivedClassHasMethod("canClientTransitionToNextState", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCICustomSubWizardSwigBase_5(SwigDirectorcanClientTransitionToNextState);
    if (SwigDerivedClassHasMethod("canClientTransitionToPreviousState", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCICustomSubWizardSwigBase_6(SwigDirectorcanClientTransitionToPreviousState);
    if (SwigDerivedClassHasMethod("canClientCancelWizard", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCICustomSubWizardSwigBase_7(SwigDirectorcanClientCancelWizard);
    if (SwigDerivedClassHasMethod("isStateDone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCICustomSubWizardSwigBase_8(SwigDirectorisStateDone);
    if (SwigDerivedClassHasMethod("getPropertyBag", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCICustomSubWizardSwigBase_9(SwigDirectorgetPropertyBag);
    if (SwigDerivedClassHasMethod("getWizardComponents", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateSCICustomSubWizardSwigBase_10(SwigDirectorgetWizardComponents);
    if (SwigDerivedClassHasMethod("raiseEvent", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateSCICustomSubWizardSwigBase_11(SwigDirectorraiseEvent);
    if (SwigDerivedClassHasMethod("getStringInput", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateSCICustomSubWizardSwigBase_12(SwigDirectorgetStringInput);
    if (SwigDerivedClassHasMethod("skipStateOnBacktracking", swigMethodTypes13))
      swigDelegate13 = new SwigDelegateSCICustomSubWizardSwigBase_13(SwigDirectorskipStateOnBacktracking);
    // This is called even when every delegate is null, so every slot is passed to native code each
    // time.
    sclibPINVOKE.SCICustomSubWizardSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Looks the method up by name and exact parameter types across public and non-public instance
    // members of the runtime type.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // The result is true only when the matching method is declared in a type below this class,
    // that is, in a user subclass's override.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCICustomSubWizardSwigBase));
    return hasDerivedMethod;
  }

  private int SwigDirectorenter(IntPtr pParentWizard) {
    // A zero pointer becomes null; any other pointer is wrapped in a new SCIWizard created with
    // cMemoryOwn set to true.
    return enter((pParentWizard == IntPtr.Zero) ? null : new SCIWizard(pParentWizard, true));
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

  private IntPtr SwigDirectorgetWizardPageProperties() {
    // Unwraps the managed property bag returned by the override to the raw pointer that native
    // code expects.
    return SCIPropertyBag.getCPtr(getWizardPageProperties()).Handle;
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

  private bool SwigDirectorisStateDone() {
    return isStateDone();
  }

  private IntPtr SwigDirectorgetPropertyBag() {
    return SCIPropertyBag.getCPtr(getPropertyBag()).Handle;
  }

  private IntPtr SwigDirectorgetWizardComponents() {
    // Returns the native pointer behind the managed enumerator that the override produces.
    return SCIEnumerator.getCPtr(getWizardComponents()).Handle;
  }

  /// <summary>
  /// The wide-character native string arrives already converted to a managed string by the LPWStr
  /// marshalling attribute.
  /// </summary>
  private void SwigDirectorraiseEvent([MarshalAs(UnmanagedType.LPWStr)] string sEventName) {
    raiseEvent(sEventName);
  }

  private IntPtr SwigDirectorgetStringInput(int input) {
    // The native int is cast straight to WizInputSelection with no range check, so a value with no
    // named member passes through as its number.
    return SCIStringInput.getCPtr(getStringInput((SCIWizard.WizInputSelection)input)).Handle;
  }

  private bool SwigDirectorskipStateOnBacktracking() {
    return skipStateOnBacktracking();
  }

  /// <summary>
  /// Each array is matched by index to a method name in SwigDirectorConnect and must equal that
  /// method's parameter list, or the reflection lookup finds nothing.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(SCIWizard) };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(int) };
  private static Type[] swigMethodTypes2 = new Type[]{  };
  private static Type[] swigMethodTypes3 = new Type[]{  };
  private static Type[] swigMethodTypes4 = new Type[]{  };
  private static Type[] swigMethodTypes5 = new Type[]{  };
  private static Type[] swigMethodTypes6 = new Type[]{  };
  private static Type[] swigMethodTypes7 = new Type[]{  };
  private static Type[] swigMethodTypes8 = new Type[]{  };
  private static Type[] swigMethodTypes9 = new Type[]{  };
  private static Type[] swigMethodTypes10 = new Type[]{  };
  private static Type[] swigMethodTypes11 = new Type[]{ typeof(string) };
  private static Type[] swigMethodTypes12 = new Type[]{ typeof(SCIWizard.WizInputSelection) };
  private static Type[] swigMethodTypes13 = new Type[]{  };

  /// <summary>
  /// Each delegate signature mirrors its SwigDirector method: managed objects cross as IntPtr and
  /// enums as int, matching what the native callbacks send and receive.
  /// </summary>
  public delegate int SwigDelegateSCICustomSubWizardSwigBase_0(IntPtr pParentWizard);
  public delegate void SwigDelegateSCICustomSubWizardSwigBase_1(int lNewStateID);
  public delegate void SwigDelegateSCICustomSubWizardSwigBase_2();
  public delegate int SwigDelegateSCICustomSubWizardSwigBase_3();
  public delegate IntPtr SwigDelegateSCICustomSubWizardSwigBase_4();
  public delegate bool SwigDelegateSCICustomSubWizardSwigBase_5();
  public delegate bool SwigDelegateSCICustomSubWizardSwigBase_6();
  public delegate bool SwigDelegateSCICustomSubWizardSwigBase_7();
  public delegate bool SwigDelegateSCICustomSubWizardSwigBase_8();
  public delegate IntPtr SwigDelegateSCICustomSubWizardSwigBase_9();
  public delegate IntPtr SwigDelegateSCICustomSubWizardSwigBase_10();
  /// <summary>
  /// This must keep the same LPWStr marshalling as SwigDirectorraiseEvent so the string is decoded
  /// as wide characters.
  /// </summary>
  public delegate void SwigDelegateSCICustomSubWizardSwigBase_11([MarshalAs(UnmanagedType.LPWStr)] string sEventName);
  public delegate IntPtr SwigDelegateSCICustomSubWizardSwigBase_12(int input);
  public delegate bool SwigDelegateSCICustomSubWizardSwigBase_13();
}
}
