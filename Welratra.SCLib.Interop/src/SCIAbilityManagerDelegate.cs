/*
 * Wraps a native ability manager delegate so managed code can ask whether abilities are supported
 * or available and suggest or request their prerequisites, and lets a managed subclass stand in
 * for the native behaviour. SCIAbilityManagerDelegate forwards each virtual method through
 * sclibPINVOKE, turning Ability and Prerequisite enums into ints and listeners into native
 * handles. SCIAbilityManagerDelegateSwigBase, when built with its public constructor, creates its
 * own native object, registers a weak handle to itself, then hands native code one callback
 * delegate for each method a subclass overrides. Native calls then land in the SwigDirector
 * methods, which turn ints back into enums and wrap listener pointers before calling the
 * overrides.
 */
using System;
using System.Reflection;

namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIAbilityManagerDelegate : SCIObj {
  /// <summary>
  /// Holds the native pointer as this exact type, not converted; the base class receives the upcast
  /// pointer instead, so each level calls native code with a pointer of its own type. HandleRef
  /// keeps this wrapper reachable for the length of each P/Invoke call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Wraps an existing native pointer and supplies this type's native delete routine as the
  /// destructor; cMemoryOwn is passed on to the base together with it.
  /// </summary>
  internal SCIAbilityManagerDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIAbilityManagerDelegate) {
  }

  /// <summary>
  /// The pointer is converted with SWIGUpcast before the base sees it, while the unconverted
  /// pointer is stored in swigCPtr once the base constructor has returned.
  /// </summary>
  internal SCIAbilityManagerDelegate(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAbilityManagerDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAbilityManagerDelegate obj) {
    // A null wrapper yields a zero handle, so passing null as an argument sends a null pointer to
    // native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the pointer of this exact type rather than the upcast one held by the base.
  /// </summary>
  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer does not delete the native object itself; it hands release to
  /// MarkObjectToBeFreed.
  /// </summary>
  ~SCIAbilityManagerDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Each query sends the enum's underlying integer to native code and returns the native answer
  /// unchanged; subclasses of SCIAbilityManagerDelegateSwigBase override these methods to answer
  /// native calls themselves.
  /// </summary>
  public virtual bool isAbilitySupported(Ability ability) {
    bool ret = sclibPINVOKE.SCIAbilityManagerDelegate_isAbilitySupported(swigCPtr, (int)ability);
    return ret;
  }

  public virtual bool isAbilityAvailable(Ability ability) {
    bool ret = sclibPINVOKE.SCIAbilityManagerDelegate_isAbilityAvailable(swigCPtr, (int)ability);
    return ret;
  }

  /// <summary>
  /// The prerequisite comes first and the ability second, the same order used by the native call
  /// and by the matching director callback.
  /// </summary>
  public virtual bool isPrereqMissing(Prerequisite prereq, Ability ability) {
    bool ret = sclibPINVOKE.SCIAbilityManagerDelegate_isPrereqMissing(swigCPtr, (int)prereq, (int)ability);
    return ret;
  }

  public virtual bool isPrereqSuggestable(Prerequisite prereq, Ability ability) {
    bool ret = sclibPINVOKE.SCIAbilityManagerDelegate_isPrereqSuggestable(swigCPtr, (int)prereq, (int)ability);
    return ret;
  }

  public virtual bool isPrereqRequestable(Prerequisite prereq, Ability ability) {
    bool ret = sclibPINVOKE.SCIAbilityManagerDelegate_isPrereqRequestable(swigCPtr, (int)prereq, (int)ability);
    return ret;
  }

  public virtual bool suggestPrereq(Prerequisite prereq, Ability ability) {
    bool ret = sclibPINVOKE.SCIAbilityManagerDelegate_suggestPrereq(swigCPtr, (int)prereq, (int)ability);
    return ret;
  }

  public virtual bool requestPrereq(Prerequisite prereq, Ability ability) {
    bool ret = sclibPINVOKE.SCIAbilityManagerDelegate_requestPrereq(swigCPtr, (int)prereq, (int)ability);
    return ret;
  }

  /// <summary>
  /// The listener is sent as its native handle; a null listener becomes a zero pointer through
  /// getCPtr.
  /// </summary>
  public virtual bool listenForAbilityChanges(Ability ability, SCIAbilityListener listener) {
    bool ret = sclibPINVOKE.SCIAbilityManagerDelegate_listenForAbilityChanges(swigCPtr, (int)ability, SCIAbilityListener.getCPtr(listener));
    return ret;
  }

  public virtual bool listenForPrereqChanges(Ability ability, SCIPrerequisiteListener listener) {
    bool ret = sclibPINVOKE.SCIAbilityManagerDelegate_listenForPrereqChanges(swigCPtr, (int)ability, SCIPrerequisiteListener.getCPtr(listener));
    return ret;
  }

  /// <summary>
  /// Takes only the ability, with no listener argument, so the listener to clear is identified by
  /// ability alone.
  /// </summary>
  public virtual void clearAbilityListener(Ability ability) {
    sclibPINVOKE.SCIAbilityManagerDelegate_clearAbilityListener(swigCPtr, (int)ability);
  }

  public virtual void clearPrereqListener(Ability ability) {
    sclibPINVOKE.SCIAbilityManagerDelegate_clearPrereqListener(swigCPtr, (int)ability);
  }

}

}
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIAbilityManagerDelegateSwigBase : SCIAbilityManagerDelegate {
  private HandleRef swigCPtr;
  /// <summary>
  /// One delegate per overridable method, in the same index order as swigMethodTypes0 to 10 and the
  /// director_connect arguments. Each stays null unless a subclass overrides its method, and
  /// keeping them in fields keeps them reachable for as long as this object lives.
  /// </summary>
  private SwigDelegateSCIAbilityManagerDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIAbilityManagerDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIAbilityManagerDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCIAbilityManagerDelegateSwigBase_3 swigDelegate3;
  private SwigDelegateSCIAbilityManagerDelegateSwigBase_4 swigDelegate4;
  private SwigDelegateSCIAbilityManagerDelegateSwigBase_5 swigDelegate5;
  private SwigDelegateSCIAbilityManagerDelegateSwigBase_6 swigDelegate6;
  private SwigDelegateSCIAbilityManagerDelegateSwigBase_7 swigDelegate7;
  private SwigDelegateSCIAbilityManagerDelegateSwigBase_8 swigDelegate8;
  private SwigDelegateSCIAbilityManagerDelegateSwigBase_9 swigDelegate9;
  private SwigDelegateSCIAbilityManagerDelegateSwigBase_10 swigDelegate10;

  /// <summary>
  /// Binds the native object to a managed handle value; declared here instead of in sclibPINVOKE.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIAbilityManagerDelegateSwigBase_object_connect")]
  private static extern void SCIAbilityManagerDelegateSwigBase_object_connect(HandleRef nativeObj, global::System.IntPtr managedObj);

  internal SCIAbilityManagerDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIAbilityManagerDelegateSwigBase) {
  }

  /// <summary>
  /// The base constructor receives the pointer upcast by
  /// SCIAbilityManagerDelegateSwigBase_SWIGUpcast, and through it the base class gets a further
  /// upcast; swigCPtr keeps the original for calls made as this type.
  /// </summary>
  internal SCIAbilityManagerDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAbilityManagerDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAbilityManagerDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  ~SCIAbilityManagerDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// A weak GCHandle does not keep this object alive; its IntPtr form is what native code receives
  /// to refer back to this managed instance.
  /// </summary>
  private void SwigObjectConnect()
  {
    GCHandle gcH = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIAbilityManagerDelegateSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(gcH));
  }

  /// <summary>
  /// Creates a new native object owned by this wrapper, then connects it to this instance and its
  /// overrides; both steps use swigCPtr, which the chained constructor has already set. Wrappers
  /// built from an existing pointer skip these steps and get no callbacks.
  /// </summary>
  public SCIAbilityManagerDelegateSwigBase() : this(sclibPINVOKE.new_SCIAbilityManagerDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Builds a delegate only for each method a subclass overrides and passes all eleven, nulls
  /// included, in a single call; for example, a subclass that overrides only isAbilitySupported
  /// sends swigDelegate0 and ten nulls.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("isAbilitySupported", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIAbilityManagerDelegateSwigBase_0(SwigDirectorisAbilitySupported);
    if (SwigDerivedClassHasMethod("isAbilityAvailable", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIAbilityManagerDelegateSwigBase_1(SwigDirectorisAbilityAvailable);
    if (SwigDerivedClassHasMethod("isPrereqMissing", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIAbilityManagerDelegateSwigBase_2(SwigDirectorisPrereqMissing);
    if (SwigDerivedClassHasMethod("isPrereqSuggestable", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIAbilityManagerDelegateSwigBase_3(SwigDirectorisPrereqSuggestable);
    if (SwigDerivedClassHasMethod("isPrereqRequestable", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIAbilityManagerDelegateSwigBase_4(SwigDirectorisPrereqRequestable);
    if (SwigDerivedClassHasMethod("suggestPrereq", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIAbilityManagerDelegateSwigBase_5(SwigDirectorsuggestPrereq);
    if (SwigDerivedClassHasMethod("requestPrereq", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIAbilityManagerDelegateSwigBase_6(SwigDirectorrequestPrereq);
    if (SwigDerivedClassHasMethod("listenForAbilityChanges", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIAbilityManagerDelegateSwigBase_7(SwigDirectorlistenForAbilityChanges);
    if (SwigDerivedClassHasMethod("listenForPrereqChanges", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCIAbilityManagerDelegateSwigBase_8(SwigDirectorlistenForPrereqChanges);
    if (SwigDerivedClassHasMethod("clearAbilityListener", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCIAbilityManagerDelegateSwigBase_9(SwigDirectorclearAbilityListener);
    if (SwigDerivedClassHasMethod("clearPrereqListener", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateSCIAbilityManagerDelegateSwigBase_10(SwigDirectorclearPrereqListener);
    sclibPINVOKE.SCIAbilityManagerDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  /// <summary>
  /// Looks up the method by name and exact parameter types among public and non-public instance
  /// members of the runtime type. If a subclass overrides it, DeclaringType is that subclass and
  /// the result is true; otherwise DeclaringType is SCIAbilityManagerDelegate, which is not a
  /// subclass of this class, so false. A name and type list that match nothing make GetMethod
  /// return null, and the next line throws.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIAbilityManagerDelegateSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Director callbacks cast the native ints straight back to enums, so values outside the named
  /// members pass through unchanged.
  /// </summary>
  private bool SwigDirectorisAbilityAvailable(int ability) {
    return isAbilityAvailable((Ability)ability);
  }

  private bool SwigDirectorisPrereqSuggestable(int prereq, int ability) {
    return isPrereqSuggestable((Prerequisite)prereq, (Ability)ability);
  }

  private bool SwigDirectorisPrereqMissing(int prereq, int ability) {
    return isPrereqMissing((Prerequisite)prereq, (Ability)ability);
  }

  private bool SwigDirectorisAbilitySupported(int ability) {
    return isAbilitySupported((Ability)ability);
  }

  private void SwigDirectorclearAbilityListener(int ability) {
    clearAbilityListener((Ability)ability);
  }

  private void SwigDirectorclearPrereqListener(int ability) {
    clearPrereqListener((Ability)ability);
  }

  private bool SwigDirectorsuggestPrereq(int prereq, int ability) {
    return suggestPrereq((Prerequisite)prereq, (Ability)ability);
  }

  private bool SwigDirectorisPrereqRequestable(int prereq, int ability) {
    return isPrereqRequestable((Prerequisite)prereq, (Ability)ability);
  }

  /// <summary>
  /// A zero listener pointer becomes null; otherwise a new SCIAbilityListener wrapper is created
  /// with the memory-own flag set to true.
  /// </summary>
  private bool SwigDirectorlistenForAbilityChanges(int ability, IntPtr listener) {
    return listenForAbilityChanges((Ability)ability, (listener == IntPtr.Zero) ? null : new SCIAbilityListener(listener, true));
  }

  private bool SwigDirectorlistenForPrereqChanges(int ability, IntPtr listener) {
    return listenForPrereqChanges((Ability)ability, (listener == IntPtr.Zero) ? null : new SCIPrerequisiteListener(listener, true));
  }

  private bool SwigDirectorrequestPrereq(int prereq, int ability) {
    return requestPrereq((Prerequisite)prereq, (Ability)ability);
  }

  /// <summary>
  /// These signatures match the native callbacks: enums travel as int and listeners as IntPtr.
  /// </summary>
  public delegate bool SwigDelegateSCIAbilityManagerDelegateSwigBase_0(int ability);
  public delegate bool SwigDelegateSCIAbilityManagerDelegateSwigBase_1(int ability);
  public delegate bool SwigDelegateSCIAbilityManagerDelegateSwigBase_2(int prereq, int ability);
  public delegate bool SwigDelegateSCIAbilityManagerDelegateSwigBase_3(int prereq, int ability);
  public delegate bool SwigDelegateSCIAbilityManagerDelegateSwigBase_4(int prereq, int ability);
  public delegate bool SwigDelegateSCIAbilityManagerDelegateSwigBase_5(int prereq, int ability);
  public delegate bool SwigDelegateSCIAbilityManagerDelegateSwigBase_6(int prereq, int ability);
  public delegate bool SwigDelegateSCIAbilityManagerDelegateSwigBase_7(int ability, IntPtr listener);
  public delegate bool SwigDelegateSCIAbilityManagerDelegateSwigBase_8(int ability, IntPtr listener);
  public delegate void SwigDelegateSCIAbilityManagerDelegateSwigBase_9(int ability);
  public delegate void SwigDelegateSCIAbilityManagerDelegateSwigBase_10(int ability);

  /// <summary>
  /// Each array lists one overridable method's parameter types, in the same index order as the
  /// delegates, for the exact-signature lookup in SwigDerivedClassHasMethod.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(Ability) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(Ability) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(Prerequisite), typeof(Ability) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(Prerequisite), typeof(Ability) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(Prerequisite), typeof(Ability) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(Prerequisite), typeof(Ability) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(Prerequisite), typeof(Ability) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(Ability), typeof(SCIAbilityListener) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(Ability), typeof(SCIPrerequisiteListener) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(Ability) };
  private static Type[] swigMethodTypes10 = new Type[] { typeof(Ability) };
}

}
