/*
 * Lets a managed subclass supply the experiment-manager behaviour that native code calls back
 * into. The public constructor creates a native object and registers a weak handle to this
 * instance with it. It then uses reflection to find which of the ten virtual methods a subclass
 * overrides and passes native code a delegate for each one found. A native callback lands in a
 * private SwigDirector method, which turns raw pointers into wrappers and calls the virtual
 * method, so dispatch reaches the override. The delegate fields keep those callbacks alive as long
 * as this object lives.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIExperimentManagerDelegateSwigBase : SCIExperimentManagerDelegate {
  /// <summary>
  /// This type's own native pointer; the base classes receive the upcast form.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Native code holds only function pointers for these delegates, so they must stay referenced
  /// here or they could be collected. Fields for methods that are not overridden stay null.
  /// </summary>
  private SwigDelegateSCIExperimentManagerDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIExperimentManagerDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIExperimentManagerDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCIExperimentManagerDelegateSwigBase_3 swigDelegate3;
  private SwigDelegateSCIExperimentManagerDelegateSwigBase_4 swigDelegate4;
  private SwigDelegateSCIExperimentManagerDelegateSwigBase_5 swigDelegate5;
  private SwigDelegateSCIExperimentManagerDelegateSwigBase_6 swigDelegate6;
  private SwigDelegateSCIExperimentManagerDelegateSwigBase_7 swigDelegate7;
  private SwigDelegateSCIExperimentManagerDelegateSwigBase_8 swigDelegate8;
  private SwigDelegateSCIExperimentManagerDelegateSwigBase_9 swigDelegate9;

  /// <summary>
  /// Wraps an existing native pointer without connecting the object or the director, so no
  /// callbacks are wired through this path.
  /// </summary>
  internal SCIExperimentManagerDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIExperimentManagerDelegateSwigBase)) {
  }

  internal SCIExperimentManagerDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIExperimentManagerDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIExperimentManagerDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIExperimentManagerDelegateSwigBase()  {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle lets native code map back to this instance without keeping it alive.
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIExperimentManagerDelegateSwigBase_object_connect(SCIExperimentManagerDelegateSwigBase.getCPtr(this), GCHandle.ToIntPtr(gch));
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIExperimentManagerDelegateSwigBase_object_connect")]
  private static extern void SCIExperimentManagerDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  /// <summary>
  /// The native object is created and owned first. swigCPtr must be set before the object connect
  /// and director connect steps use it.
  /// </summary>
  public SCIExperimentManagerDelegateSwigBase() : this(sclibPINVOKE.new_SCIExperimentManagerDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("initialize", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIExperimentManagerDelegateSwigBase_0(SwigDirectorinitialize);
    if (SwigDerivedClassHasMethod("isFeatureEnabled", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIExperimentManagerDelegateSwigBase_1(SwigDirectorisFeatureEnabled);
    if (SwigDerivedClassHasMethod("activate", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIExperimentManagerDelegateSwigBase_2(SwigDirectoractivate);
    if (SwigDerivedClassHasMethod("getVariation", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIExperimentManagerDelegateSwigBase_3(SwigDirectorgetVariation);
    if (SwigDerivedClassHasMethod("getFeatures", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIExperimentManagerDelegateSwigBase_4(SwigDirectorgetFeatures);
    if (SwigDerivedClassHasMethod("getExperiments", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIExperimentManagerDelegateSwigBase_5(SwigDirectorgetExperiments);
    if (SwigDerivedClassHasMethod("getVariations", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIExperimentManagerDelegateSwigBase_6(SwigDirectorgetVariations);
    if (SwigDerivedClassHasMethod("setForcedVariation", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIExperimentManagerDelegateSwigBase_7(SwigDirectorsetForcedVariation);
    if (SwigDerivedClassHasMethod("isVariationForced", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCIExperimentManagerDelegateSwigBase_8(SwigDirectorisVariationForced);
    if (SwigDerivedClassHasMethod("getUUID", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCIExperimentManagerDelegateSwigBase_9(SwigDirectorgetUUID);
    // Passes all ten slots in a fixed order matching the delegate types; unset fields go across as
    // null.
    sclibPINVOKE.SCIExperimentManagerDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetMethod with exact parameter types returns the most-derived instance method of that
    // signature. For example, if class Foo overrides getUUID, DeclaringType is Foo, IsSubclassOf
    // is true and delegate9 is created. Without the override, DeclaringType is
    // SCIExperimentManagerDelegate, IsSubclassOf is false and the slot stays null. IsSubclassOf is
    // also false for this class itself.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIExperimentManagerDelegateSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectorinitialize([MarshalAs(UnmanagedType.LPWStr)] string sdkKey) {
    // The virtual call dispatches to the subclass override that caused this delegate to be
    // created.
    initialize(sdkKey);
  }

  private bool SwigDirectorisFeatureEnabled([MarshalAs(UnmanagedType.LPWStr)] string feature, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes) {
    // A zero attributes pointer becomes null; otherwise the pointer is wrapped with cMemoryOwn
    // true before being passed to the override.
    return isFeatureEnabled(feature, userID, (attributes == IntPtr.Zero) ? null : new SCIPropertyBag(attributes, true));
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectoractivate([MarshalAs(UnmanagedType.LPWStr)] string experiment, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes) {
    return activate(experiment, userID, (attributes == IntPtr.Zero) ? null : new SCIPropertyBag(attributes, true));
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetVariation([MarshalAs(UnmanagedType.LPWStr)] string experiment, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes) {
    return getVariation(experiment, userID, (attributes == IntPtr.Zero) ? null : new SCIPropertyBag(attributes, true));
  }

  private IntPtr SwigDirectorgetFeatures() {
    // Hands native code the raw pointer of the array the override returns, going through
    // SCIStringArray's handle.
    return SCIStringArray.getCPtr(getFeatures()).Handle;
  }

  private IntPtr SwigDirectorgetExperiments() {
    return SCIStringArray.getCPtr(getExperiments()).Handle;
  }

  private IntPtr SwigDirectorgetVariations([MarshalAs(UnmanagedType.LPWStr)] string experiment) {
    return SCIStringArray.getCPtr(getVariations(experiment)).Handle;
  }

  private void SwigDirectorsetForcedVariation([MarshalAs(UnmanagedType.LPWStr)] string experiment, [MarshalAs(UnmanagedType.LPWStr)] string userID, [MarshalAs(UnmanagedType.LPWStr)] string variation) {
    setForcedVariation(experiment, userID, variation);
  }

  private bool SwigDirectorisVariationForced([MarshalAs(UnmanagedType.LPWStr)] string experiment, [MarshalAs(UnmanagedType.LPWStr)] string userID) {
    return isVariationForced(experiment, userID);
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetUUID() {
    return getUUID();
  }

  /// <summary>
  /// Each array must match its method's parameter types exactly for the reflection lookup to find
  /// it; empty arrays select the parameterless methods.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{typeof(string) };
  private static Type[] swigMethodTypes1 = new Type[]{typeof(string), typeof(string), typeof(SCIPropertyBag) };
  private static Type[] swigMethodTypes2 = new Type[]{typeof(string), typeof(string), typeof(SCIPropertyBag) };
  private static Type[] swigMethodTypes3 = new Type[]{typeof(string), typeof(string), typeof(SCIPropertyBag) };
  private static Type[] swigMethodTypes4 = new Type[]{  };
  private static Type[] swigMethodTypes5 = new Type[]{  };
  private static Type[] swigMethodTypes6 = new Type[]{typeof(string) };
  private static Type[] swigMethodTypes7 = new Type[]{typeof(string), typeof(string), typeof(string) };
  private static Type[] swigMethodTypes8 = new Type[]{typeof(string), typeof(string) };
  private static Type[] swigMethodTypes9 = new Type[]{  };

  /// <summary>
  /// These signatures fix the native callback layout: strings cross as null-terminated UTF-16
  /// (LPWStr), while property bags and string arrays cross as raw pointers.
  /// </summary>
  public delegate void SwigDelegateSCIExperimentManagerDelegateSwigBase_0([MarshalAs(UnmanagedType.LPWStr)] string sdkKey);
  public delegate bool SwigDelegateSCIExperimentManagerDelegateSwigBase_1([MarshalAs(UnmanagedType.LPWStr)] string feature, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIExperimentManagerDelegateSwigBase_2([MarshalAs(UnmanagedType.LPWStr)] string experiment, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIExperimentManagerDelegateSwigBase_3([MarshalAs(UnmanagedType.LPWStr)] string experiment, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes);
  public delegate IntPtr SwigDelegateSCIExperimentManagerDelegateSwigBase_4();
  public delegate IntPtr SwigDelegateSCIExperimentManagerDelegateSwigBase_5();
  public delegate IntPtr SwigDelegateSCIExperimentManagerDelegateSwigBase_6([MarshalAs(UnmanagedType.LPWStr)] string experiment);
  public delegate void SwigDelegateSCIExperimentManagerDelegateSwigBase_7([MarshalAs(UnmanagedType.LPWStr)] string experiment, [MarshalAs(UnmanagedType.LPWStr)] string userID, [MarshalAs(UnmanagedType.LPWStr)] string variation);
  public delegate bool SwigDelegateSCIExperimentManagerDelegateSwigBase_8([MarshalAs(UnmanagedType.LPWStr)] string experiment, [MarshalAs(UnmanagedType.LPWStr)] string userID);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIExperimentManagerDelegateSwigBase_9();
}

}
