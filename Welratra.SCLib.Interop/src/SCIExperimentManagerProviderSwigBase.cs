/*
 * Lets managed subclasses implement the native experiment-manager provider through SWIG directors.
 * The public constructor creates a native object and gives the native side a weak handle to this
 * managed object. It then registers a delegate for each of the seventeen overridable methods that
 * the runtime type actually overrides. When native code calls one of those callbacks, the matching
 * SwigDirector method turns the raw arguments (wide strings, property-bag pointers) into managed
 * values, calls the virtual method and passes the result back. Methods the subclass does not
 * override leave their delegate null.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIExperimentManagerProviderSwigBase : SCIExperimentManagerProvider {
  /// <summary>
  /// Pointer to the native object as this type; the base class holds the same object through the
  /// pointer upcast to the native base type.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Supplies the native delete function for this type as the destructor delegate the base class
  /// receives.
  /// </summary>
  internal SCIExperimentManagerProviderSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIExperimentManagerProviderSwigBase)) {
  }

  /// <summary>
  /// The upcast call adjusts cPtr to the native base-class pointer before it reaches the base
  /// constructor, while swigCPtr keeps the original pointer; cMemoryOwn and dtorDelegate pass
  /// through unchanged.
  /// </summary>
  internal SCIExperimentManagerProviderSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIExperimentManagerProviderSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a HandleRef with a zero handle, so a native call receives a null pointer
  /// instead of this line throwing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(SCIExperimentManagerProviderSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the pointer as this type, not the upcast pointer the base class was given.
  /// </summary>
  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer makes no native call itself; it only hands off to MarkObjectToBeFreed, whose
  /// work is done by the base class that received the destructor delegate.
  /// </summary>
  ~SCIExperimentManagerProviderSwigBase() {
    MarkObjectToBeFreed();
  }

  /// <summary>
  /// Only forwards to the base implementation.
  /// </summary>
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Registers this managed object with the native object. The handle is Weak, so the native side
  /// can reach the managed object without keeping it alive for the garbage collector.
  /// </summary>
  private void SwigObjectConnect() {
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIExperimentManagerProviderSwigBase_object_connect(SCIExperimentManagerProviderSwigBase.getCPtr(this), GCHandle.ToIntPtr(gch));
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIExperimentManagerProviderSwigBase_object_connect")]
  private static extern void SCIExperimentManagerProviderSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  /// <summary>
  /// The chained constructor creates the native object with ownership true before either connect
  /// call runs, since both pass swigCPtr to native code. Only this public constructor connects
  /// directors; the internal constructors that wrap an existing pointer do not.
  /// </summary>
  public SCIExperimentManagerProviderSwigBase() : this(sclibPINVOKE.new_SCIExperimentManagerProviderSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Each check uses the runtime type of this, so a subclass that overrides getUUID gets
  /// swigDelegate12 assigned, while every method it leaves alone keeps a null delegate.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("initialize", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIExperimentManagerProviderSwigBase_0(SwigDirectorinitialize);
    if (SwigDerivedClassHasMethod("isInitialized", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIExperimentManagerProviderSwigBase_1(SwigDirectorisInitialized);
    if (SwigDerivedClassHasMethod("isFeatureEnabled", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIExperimentManagerProviderSwigBase_2(SwigDirectorisFeatureEnabled);
    if (SwigDerivedClassHasMethod("getFeatureVariableString", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIExperimentManagerProviderSwigBase_3(SwigDirectorgetFeatureVariableString);
    if (SwigDerivedClassHasMethod("getFeatureVariableInteger", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIExperimentManagerProviderSwigBase_4(SwigDirectorgetFeatureVariableInteger);
    if (SwigDerivedClassHasMethod("getFeatureVariableDouble", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIExperimentManagerProviderSwigBase_5(SwigDirectorgetFeatureVariableDouble);
    if (SwigDerivedClassHasMethod("getVariation", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIExperimentManagerProviderSwigBase_6(SwigDirectorgetVariation);
    if (SwigDerivedClassHasMethod("getFeatures", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIExperimentManagerProviderSwigBase_7(SwigDirectorgetFeatures);
    if (SwigDerivedClassHasMethod("getExperiments", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCIExperimentManagerProviderSwigBase_8(SwigDirectorgetExperiments);
    if (SwigDerivedClassHasMethod("getVariations", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCIExperimentManagerProviderSwigBase_9(SwigDirectorgetVariations);
    if (SwigDerivedClassHasMethod("setForcedVariation", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateSCIExperimentManagerProviderSwigBase_10(SwigDirectorsetForcedVariation);
    if (SwigDerivedClassHasMethod("isVariationForced", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateSCIExperimentManagerProviderSwigBase_11(SwigDirectorisVariationForced);
    if (SwigDerivedClassHasMethod("getUUID", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateSCIExperimentManagerProviderSwigBase_12(SwigDirectorgetUUID);
    if (SwigDerivedClassHasMethod("loadVariationsJson", swigMethodTypes13))
      swigDelegate13 = new SwigDelegateSCIExperimentManagerProviderSwigBase_13(SwigDirectorloadVariationsJson);
    if (SwigDerivedClassHasMethod("saveVariationsJson", swigMethodTypes14))
      swigDelegate14 = new SwigDelegateSCIExperimentManagerProviderSwigBase_14(SwigDirectorsaveVariationsJson);
    if (SwigDerivedClassHasMethod("loadFeaturesJson", swigMethodTypes15))
      swigDelegate15 = new SwigDelegateSCIExperimentManagerProviderSwigBase_15(SwigDirectorloadFeaturesJson);
    if (SwigDerivedClassHasMethod("saveFeaturesJson", swigMethodTypes16))
      swigDelegate16 = new SwigDelegateSCIExperimentManagerProviderSwigBase_16(SwigDirectorsaveFeaturesJson);
    // All seventeen fields, null or not, go to native code in the fixed order 0 to 16. Keeping
    // them in fields keeps the callbacks reachable, because a delegate passed to native code as a
    // function pointer must not be collected while native code may still call it.
    sclibPINVOKE.SCIExperimentManagerProviderSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13, swigDelegate14, swigDelegate15, swigDelegate16);
  }

  /// <summary>
  /// Looks up an instance method of any visibility with exactly the given parameter types on the
  /// runtime type. The result is true only when that method is declared in a class below this one.
  /// For class P deriving from this class and overriding isInitialized, GetMethod returns
  /// P.isInitialized and DeclaringType P is a subclass, giving true. Without the override,
  /// DeclaringType is this class or an ancestor, and IsSubclassOf gives false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIExperimentManagerProviderSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Called from native code through swigDelegate0. The LPWStr attributes here and below marshal
  /// strings as null-terminated UTF-16 in both directions.
  /// </summary>
  private void SwigDirectorinitialize([MarshalAs(UnmanagedType.LPWStr)] string sdkKey) {
    initialize(sdkKey);
  }

  /// <summary>
  /// Each delegate signature must match the native callback type in the director_connect slot given
  /// by its numeric suffix.
  /// </summary>
  public delegate void SwigDelegateSCIExperimentManagerProviderSwigBase_0([MarshalAs(UnmanagedType.LPWStr)] string sdkKey);

  private bool SwigDirectorisInitialized() {
    return isInitialized();
  }

  public delegate bool SwigDelegateSCIExperimentManagerProviderSwigBase_1();

  private bool SwigDirectorisFeatureEnabled([MarshalAs(UnmanagedType.LPWStr)] string feature, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes) {
    // A zero attributes pointer becomes null; any other pointer is wrapped in a new SCIPropertyBag
    // created with its ownership flag set to true.
    return isFeatureEnabled(feature, userID, (attributes == IntPtr.Zero) ? null : new SCIPropertyBag(attributes, true));
  }

  public delegate bool SwigDelegateSCIExperimentManagerProviderSwigBase_2([MarshalAs(UnmanagedType.LPWStr)] string feature, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes);

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetFeatureVariableString([MarshalAs(UnmanagedType.LPWStr)] string feature, [MarshalAs(UnmanagedType.LPWStr)] string variable, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes) {
    // Same attributes conversion as in SwigDirectorisFeatureEnabled; the managed result goes back
    // to native code as a wide string.
    return getFeatureVariableString(feature, variable, userID, (attributes == IntPtr.Zero) ? null : new SCIPropertyBag(attributes, true));
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIExperimentManagerProviderSwigBase_3([MarshalAs(UnmanagedType.LPWStr)] string feature, [MarshalAs(UnmanagedType.LPWStr)] string variable, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes);

  private int SwigDirectorgetFeatureVariableInteger([MarshalAs(UnmanagedType.LPWStr)] string feature, [MarshalAs(UnmanagedType.LPWStr)] string variable, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes) {
    // The int from the override reaches native code unchanged, with the same attributes conversion
    // as above.
    return getFeatureVariableInteger(feature, variable, userID, (attributes == IntPtr.Zero) ? null : new SCIPropertyBag(attributes, true));
  }

  public delegate int SwigDelegateSCIExperimentManagerProviderSwigBase_4([MarshalAs(UnmanagedType.LPWStr)] string feature, [MarshalAs(UnmanagedType.LPWStr)] string variable, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes);

  private double SwigDirectorgetFeatureVariableDouble([MarshalAs(UnmanagedType.LPWStr)] string feature, [MarshalAs(UnmanagedType.LPWStr)] string variable, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes) {
    return getFeatureVariableDouble(feature, variable, userID, (attributes == IntPtr.Zero) ? null : new SCIPropertyBag(attributes, true));
  }

  public delegate double SwigDelegateSCIExperimentManagerProviderSwigBase_5([MarshalAs(UnmanagedType.LPWStr)] string feature, [MarshalAs(UnmanagedType.LPWStr)] string variable, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes);

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetVariation([MarshalAs(UnmanagedType.LPWStr)] string experiment, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes) {
    // Takes an experiment rather than a feature and variable, but converts attributes the same
    // way.
    return getVariation(experiment, userID, (attributes == IntPtr.Zero) ? null : new SCIPropertyBag(attributes, true));
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIExperimentManagerProviderSwigBase_6([MarshalAs(UnmanagedType.LPWStr)] string experiment, [MarshalAs(UnmanagedType.LPWStr)] string userID, IntPtr attributes);

  private IntPtr SwigDirectorgetFeatures() {
    // Native code receives only the raw handle of the array the override produced; a null array
    // becomes IntPtr.Zero through getCPtr.
    return SCIStringArray.getCPtr(getFeatures()).Handle;
  }

  public delegate IntPtr SwigDelegateSCIExperimentManagerProviderSwigBase_7();

  private IntPtr SwigDirectorgetExperiments() {
    return SCIStringArray.getCPtr(getExperiments()).Handle;
  }

  public delegate IntPtr SwigDelegateSCIExperimentManagerProviderSwigBase_8();

  private IntPtr SwigDirectorgetVariations([MarshalAs(UnmanagedType.LPWStr)] string experiment) {
    // Same handle conversion as SwigDirectorgetFeatures, with the experiment string passed to the
    // override.
    return SCIStringArray.getCPtr(getVariations(experiment)).Handle;
  }

  public delegate IntPtr SwigDelegateSCIExperimentManagerProviderSwigBase_9([MarshalAs(UnmanagedType.LPWStr)] string experiment);

  private void SwigDirectorsetForcedVariation([MarshalAs(UnmanagedType.LPWStr)] string experiment, [MarshalAs(UnmanagedType.LPWStr)] string userID, [MarshalAs(UnmanagedType.LPWStr)] string variation) {
    // Passes the three strings unchanged; nothing is returned to native code.
    setForcedVariation(experiment, userID, variation);
  }

  public delegate void SwigDelegateSCIExperimentManagerProviderSwigBase_10([MarshalAs(UnmanagedType.LPWStr)] string experiment, [MarshalAs(UnmanagedType.LPWStr)] string userID, [MarshalAs(UnmanagedType.LPWStr)] string variation);

  private bool SwigDirectorisVariationForced([MarshalAs(UnmanagedType.LPWStr)] string experiment, [MarshalAs(UnmanagedType.LPWStr)] string userID) {
    return isVariationForced(experiment, userID);
  }

  public delegate bool SwigDelegateSCIExperimentManagerProviderSwigBase_11([MarshalAs(UnmanagedType.LPWStr)] string experiment, [MarshalAs(UnmanagedType.LPWStr)] string userID);

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetUUID() {
    return getUUID();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIExperimentManagerProviderSwigBase_12();

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorloadVariationsJson() {
    // The override supplies the whole variations document as one string, which is marshalled back
    // as a wide string.
    return loadVariationsJson();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIExperimentManagerProviderSwigBase_13();

  private void SwigDirectorsaveVariationsJson([MarshalAs(UnmanagedType.LPWStr)] string json) {
    // Receives the JSON text from native code and hands it to the override; nothing is returned.
    saveVariationsJson(json);
  }

  public delegate void SwigDelegateSCIExperimentManagerProviderSwigBase_14([MarshalAs(UnmanagedType.LPWStr)] string json);

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorloadFeaturesJson() {
    return loadFeaturesJson();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIExperimentManagerProviderSwigBase_15();

  private void SwigDirectorsaveFeaturesJson([MarshalAs(UnmanagedType.LPWStr)] string json) {
    saveFeaturesJson(json);
  }

  public delegate void SwigDelegateSCIExperimentManagerProviderSwigBase_16([MarshalAs(UnmanagedType.LPWStr)] string json);

  /// <summary>
  /// Hold the delegates set by SwigDirectorConnect; unassigned ones stay null.
  /// </summary>
  private SwigDelegateSCIExperimentManagerProviderSwigBase_0 swigDelegate0;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_1 swigDelegate1;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_2 swigDelegate2;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_3 swigDelegate3;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_4 swigDelegate4;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_5 swigDelegate5;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_6 swigDelegate6;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_7 swigDelegate7;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_8 swigDelegate8;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_9 swigDelegate9;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_10 swigDelegate10;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_11 swigDelegate11;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_12 swigDelegate12;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_13 swigDelegate13;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_14 swigDelegate14;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_15 swigDelegate15;
  private SwigDelegateSCIExperimentManagerProviderSwigBase_16 swigDelegate16;

  /// <summary>
  /// Parameter type lists for the reflection lookups. Each must match the signature of the virtual
  /// method with the same number; swigMethodTypes3, for example, is string, string, string,
  /// SCIPropertyBag for getFeatureVariableString. An empty array selects the parameterless
  /// overload.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{  typeof(string) };
  private static Type[] swigMethodTypes1 = new Type[]{  };
  private static Type[] swigMethodTypes2 = new Type[]{  typeof(string), typeof(string), typeof(SCIPropertyBag) };
  private static Type[] swigMethodTypes3 = new Type[]{  typeof(string), typeof(string), typeof(string), typeof(SCIPropertyBag) };
  private static Type[] swigMethodTypes4 = new Type[]{  typeof(string), typeof(string), typeof(string), typeof(SCIPropertyBag) };
  private static Type[] swigMethodTypes5 = new Type[]{  typeof(string), typeof(string), typeof(string), typeof(SCIPropertyBag) };
  private static Type[] swigMethodTypes6 = new Type[]{  typeof(string), typeof(string), typeof(SCIPropertyBag) };
  private static Type[] swigMethodTypes7 = new Type[]{  };
  private static Type[] swigMethodTypes8 = new Type[]{  };
  private static Type[] swigMethodTypes9 = new Type[]{  typeof(string) };
  private static Type[] swigMethodTypes10 = new Type[]{  typeof(string), typeof(string), typeof(string) };
  private static Type[] swigMethodTypes11 = new Type[]{  typeof(string), typeof(string) };
  private static Type[] swigMethodTypes12 = new Type[]{  };
  private static Type[] swigMethodTypes13 = new Type[]{  };
  private static Type[] swigMethodTypes14 = new Type[]{  typeof(string) };
  private static Type[] swigMethodTypes15 = new Type[]{  };
  private static Type[] swigMethodTypes16 = new Type[]{  typeof(string) };
}

}
