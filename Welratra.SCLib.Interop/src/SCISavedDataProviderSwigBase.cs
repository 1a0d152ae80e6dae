/*
 * Wraps a native saved-data provider so that a managed subclass can supply its typed key-value
 * storage: bool, integer, double and string values, each with get, set and register-default, plus
 * remove. The public constructor first creates the native object. It then hands native code a weak
 * handle to this wrapper. Last, it builds a callback delegate for each storage method a subclass
 * overrides and registers all thirteen slots in one call. Each callback forwards to the matching
 * virtual method, so native calls land in the subclass. Both connect steps use swigCPtr, which
 * must be set before either runs.
 */
namespace Welratra.SCLib.Interop
{ 
  using System;
  using System.Reflection;
  using System.Runtime.InteropServices;
  public class SCISavedDataProviderSwigBase : SCISavedDataProvider {
    /// <summary>
    /// Pointer to the native object as this exact type, paired with this wrapper so the wrapper
    /// stays reachable for the length of any native call that receives it.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Uses the native delete function for this type as the destructor handed to the base class.
    /// </summary>
    internal SCISavedDataProviderSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISavedDataProviderSwigBase)) {
    }

    /// <summary>
    /// The base class gets the pointer as converted by the upcast call, while swigCPtr keeps cPtr
    /// as given, so calls made at this level go through swigCPtr.
    /// </summary>
    internal SCISavedDataProviderSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISavedDataProviderSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero pointer, so native functions receive a null object instead of
    /// a managed exception being raised here.
    /// </summary>
    internal static HandleRef getCPtr(SCISavedDataProviderSwigBase obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Returns this level's pointer, not the upcast one held by the base class.
    /// </summary>
    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    /// <summary>
    /// Finalizer; defers to MarkObjectToBeFreed, whose override here only forwards to the base
    /// class.
    /// </summary>
    ~SCISavedDataProviderSwigBase() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    /// <summary>
    /// Binds to the native export that stores the managed handle for this object; only
    /// SwigObjectConnect calls it.
    /// </summary>
    [DllImport("sclib-csharp", EntryPoint="CSharp_SCISavedDataProviderSwigBase_object_connect")]
    private static extern void SCISavedDataProviderSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

    private void SwigObjectConnect() {
      // A weak handle does not keep this wrapper alive; native code gets the handle as an IntPtr
      // and can resolve it to the wrapper only while the wrapper has not been collected.
      GCHandle h=GCHandle.Alloc(this, GCHandleType.Weak);
      SCISavedDataProviderSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(h));
    }

    /// <summary>
    /// Creates a new native object that this wrapper owns (cMemoryOwn true). The chained
    /// constructor sets swigCPtr first; the object connect then runs before the director connect.
    /// </summary>
    public SCISavedDataProviderSwigBase() : this(sclibPINVOKE.new_SCISavedDataProviderSwigBase(), true) {
      SwigObjectConnect();
      SwigDirectorConnect();
    }

    /// <summary>
    /// Callback signatures; suffix n matches swigMethodTypes n, swigDelegate n and the n-th
    /// delegate argument of the director connect call. Strings cross as null-terminated UTF-16
    /// (LPWStr).
    /// </summary>
    public delegate bool SwigDelegateSCISavedDataProviderSwigBase_0([MarshalAs(UnmanagedType.LPWStr)] string key);
    public delegate void SwigDelegateSCISavedDataProviderSwigBase_1([MarshalAs(UnmanagedType.LPWStr)] string key, bool value);
    public delegate void SwigDelegateSCISavedDataProviderSwigBase_2([MarshalAs(UnmanagedType.LPWStr)] string key, bool value);
    public delegate int SwigDelegateSCISavedDataProviderSwigBase_3([MarshalAs(UnmanagedType.LPWStr)] string key);
    public delegate void SwigDelegateSCISavedDataProviderSwigBase_4([MarshalAs(UnmanagedType.LPWStr)] string key, int value);
    public delegate void SwigDelegateSCISavedDataProviderSwigBase_5([MarshalAs(UnmanagedType.LPWStr)] string key, int value);
    public delegate double SwigDelegateSCISavedDataProviderSwigBase_6([MarshalAs(UnmanagedType.LPWStr)] string key);
    public delegate void SwigDelegateSCISavedDataProviderSwigBase_7([MarshalAs(UnmanagedType.LPWStr)] string key, double value);
    public delegate void SwigDelegateSCISavedDataProviderSwigBase_8([MarshalAs(UnmanagedType.LPWStr)] string key, double value);
    /// <summary>
    /// The returned string is marshaled back to native code as LPWStr too.
    /// </summary>
    [return: MarshalAs(UnmanagedType.LPWStr)]
    public delegate string SwigDelegateSCISavedDataProviderSwigBase_9([MarshalAs(UnmanagedType.LPWStr)] string key);
    public delegate void SwigDelegateSCISavedDataProviderSwigBase_10([MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string value);
    public delegate void SwigDelegateSCISavedDataProviderSwigBase_11([MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string value);
    public delegate void SwigDelegateSCISavedDataProviderSwigBase_12([MarshalAs(UnmanagedType.LPWStr)] string key);

    /// <summary>
    /// Looks up the instance method with this exact name and parameter types on the runtime type,
    /// public or not.
    /// </summary>
    private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
      MethodInfo methodInfo = this.GetType().GetMethod(methodName,
          BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
          null, methodTypes, null);
      // True only when the declaring type is a strict subclass of this class; a method declared
      // here or in SCISavedDataProvider gives false. Example: for MyStore :
      // SCISavedDataProviderSwigBase overriding getIntegerValue(string), the lookup returns
      // MyStore.getIntegerValue, its declaring type is MyStore, so the result is true.
      bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCISavedDataProviderSwigBase));
      return hasDerivedMethod;
    }

    /// <summary>
    /// Each SwigDirector method is the target of one callback delegate and dispatches to the
    /// virtual method, so native calls reach whatever override the subclass defines.
    /// </summary>
    private bool SwigDirectorgetBoolValue([MarshalAs(UnmanagedType.LPWStr)] string key) {
      return getBoolValue(key);
    }

    private void SwigDirectorsetBoolValue([MarshalAs(UnmanagedType.LPWStr)] string key, bool value) {
      setBoolValue(key, value);
    }

    private void SwigDirectorregisterDefaultBoolValue([MarshalAs(UnmanagedType.LPWStr)] string key, bool value) {
      registerDefaultBoolValue(key, value);
    }

    private int SwigDirectorgetIntegerValue([MarshalAs(UnmanagedType.LPWStr)] string key) {
      return getIntegerValue(key);
    }

    private void SwigDirectorsetIntegerValue([MarshalAs(UnmanagedType.LPWStr)] string key, int value) {
      setIntegerValue(key, value);
    }

    private void SwigDirectorregisterDefaultIntegerValue([MarshalAs(UnmanagedType.LPWStr)] string key, int value) {
      registerDefaultIntegerValue(key, value);
    }

    private double SwigDirectorgetDoubleValue([MarshalAs(UnmanagedType.LPWStr)] string key) {
      return getDoubleValue(key);
    }

    private void SwigDirectorsetDoubleValue([MarshalAs(UnmanagedType.LPWStr)] string key, double value) {
      setDoubleValue(key, value);
    }

    private void SwigDirectorregisterDefaultDoubleValue([MarshalAs(UnmanagedType.LPWStr)] string key, double value) {
      registerDefaultDoubleValue(key, value);
    }

    /// <summary>
    /// The string result goes back to native code as LPWStr, matching delegate 9.
    /// </summary>
    [return: MarshalAs(UnmanagedType.LPWStr)]
    private string SwigDirectorgetStringValue([MarshalAs(UnmanagedType.LPWStr)] string key) {
      return getStringValue(key);
    }

    private void SwigDirectorsetStringValue([MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string value) {
      setStringValue(key, value);
    }

    private void SwigDirectorregisterDefaultStringValue([MarshalAs(UnmanagedType.LPWStr)] string key, [MarshalAs(UnmanagedType.LPWStr)] string value) {
      registerDefaultStringValue(key, value);
    }

    private void SwigDirectorremove([MarshalAs(UnmanagedType.LPWStr)] string key) {
      remove(key);
    }

    /// <summary>
    /// Parameter-type lists that pick the exact overload in SwigDerivedClassHasMethod. They are
    /// static and shared by all instances, and index n belongs with the method name tested against
    /// it in SwigDirectorConnect.
    /// </summary>
    private static Type[] swigMethodTypes0 = new Type[] { typeof(string) };
    private static Type[] swigMethodTypes1 = new Type[] { typeof(string), typeof(bool) };
    private static Type[] swigMethodTypes2 = new Type[] { typeof(string), typeof(bool) };
    private static Type[] swigMethodTypes3 = new Type[] { typeof(string) };
    private static Type[] swigMethodTypes4 = new Type[] { typeof(string), typeof(int) };
    private static Type[] swigMethodTypes5 = new Type[] { typeof(string), typeof(int) };
    private static Type[] swigMethodTypes6 = new Type[] { typeof(string) };
    private static Type[] swigMethodTypes7 = new Type[] { typeof(string), typeof(double) };
    private static Type[] swigMethodTypes8 = new Type[] { typeof(string), typeof(double) };
    private static Type[] swigMethodTypes9 = new Type[] { typeof(string) };
    private static Type[] swigMethodTypes10 = new Type[] { typeof(string), typeof(string) };
    private static Type[] swigMethodTypes11 = new Type[] { typeof(string), typeof(string) };
    private static Type[] swigMethodTypes12 = new Type[] { typeof(string) };
    /// <summary>
    /// Instance fields keep each delegate reachable as long as this wrapper, while native code may
    /// call through it. A slot whose method is not overridden stays null.
    /// </summary>
    private SwigDelegateSCISavedDataProviderSwigBase_0 swigDelegate0;
    private SwigDelegateSCISavedDataProviderSwigBase_1 swigDelegate1;
    private SwigDelegateSCISavedDataProviderSwigBase_2 swigDelegate2;
    private SwigDelegateSCISavedDataProviderSwigBase_3 swigDelegate3;
    private SwigDelegateSCISavedDataProviderSwigBase_4 swigDelegate4;
    private SwigDelegateSCISavedDataProviderSwigBase_5 swigDelegate5;
    private SwigDelegateSCISavedDataProviderSwigBase_6 swigDelegate6;
    private SwigDelegateSCISavedDataProviderSwigBase_7 swigDelegate7;
    private SwigDelegateSCISavedDataProviderSwigBase_8 swigDelegate8;
    private SwigDelegateSCISavedDataProviderSwigBase_9 swigDelegate9;
    private SwigDelegateSCISavedDataProviderSwigBase_10 swigDelegate10;
    private SwigDelegateSCISavedDataProviderSwigBase_11 swigDelegate11;
    private SwigDelegateSCISavedDataProviderSwigBase_12 swigDelegate12;

    private void SwigDirectorConnect() {
      // Tests the thirteen storage methods in turn and creates a delegate only for those a
      // subclass overrides.
      if (SwigDerivedClassHasMethod("getBoolValue", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateSCISavedDataProviderSwigBase_0(SwigDirectorgetBoolValue);
      if (SwigDerivedClassHasMethod("setBoolValue", swigMethodTypes1))
        swigDelegate1 = new SwigDelegateSCISavedDataProviderSwigBase_1(SwigDirectorsetBoolValue);
      if (SwigDerivedClassHasMethod("registerDefaultBoolValue", swigMethodTypes2))
        swigDelegate2 = new SwigDelegateSCISavedDataProviderSwigBase_2(SwigDirectorregisterDefaultBoolValue);
      if (SwigDerivedClassHasMethod("getIntegerValue", swigMethodTypes3))
        swigDelegate3 = new SwigDelegateSCISavedDataProviderSwigBase_3(SwigDirectorgetIntegerValue);
      if (SwigDerivedClassHasMethod("setIntegerValue", swigMethodTypes4))
        swigDelegate4 = new SwigDelegateSCISavedDataProviderSwigBase_4(SwigDirectorsetIntegerValue);
      if (SwigDerivedClassHasMethod("registerDefaultIntegerValue", swigMethodTypes5))
        swigDelegate5 = new SwigDelegateSCISavedDataProviderSwigBase_5(SwigDirectorregisterDefaultIntegerValue);
      if (SwigDerivedClassHasMethod("getDoubleValue", swigMethodTypes6))
        swigDelegate6 = new SwigDelegateSCISavedDataProviderSwigBase_6(SwigDirectorgetDoubleValue);
      if (SwigDerivedClassHasMethod("setDoubleValue", swigMethodTypes7))
        swigDelegate7 = new SwigDelegateSCISavedDataProviderSwigBase_7(SwigDirectorsetDoubleValue);
      if (SwigDerivedClassHasMethod("registerDefaultDoubleValue", swigMethodTypes8))
        swigDelegate8 = new SwigDelegateSCISavedDataProviderSwigBase_8(SwigDirectorregisterDefaultDoubleValue);
      if (SwigDerivedClassHasMethod("getStringValue", swigMethodTypes9))
        swigDelegate9 = new SwigDelegateSCISavedDataProviderSwigBase_9(SwigDirectorgetStringValue);
      if (SwigDerivedClassHasMethod("setStringValue", swigMethodTypes10))
        swigDelegate10 = new SwigDelegateSCISavedDataProviderSwigBase_10(SwigDirectorsetStringValue);
      if (SwigDerivedClassHasMethod("registerDefaultStringValue", swigMethodTypes11))
        swigDelegate11 = new SwigDelegateSCISavedDataProviderSwigBase_11(SwigDirectorregisterDefaultStringValue);
      if (SwigDerivedClassHasMethod("remove", swigMethodTypes12))
        swigDelegate12 = new SwigDelegateSCISavedDataProviderSwigBase_12(SwigDirectorremove);
      // Passes all thirteen slots in index order in one call, null ones included; this order must
      // match the native signature.
      sclibPINVOKE.SCISavedDataProviderSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12);
    }

  }

}
