/*
 * Lets managed subclasses implement the native crash-report provider. The public constructor
 * creates a native object and gives it a weak GC handle to this wrapper. It then registers
 * callback delegates for whichever of the four virtual methods a subclass overrides, and passes
 * null for the rest. Native calls then arrive in the private SwigDirector methods. These convert
 * raw arguments back to managed types and call the virtual method, which dispatches to the
 * subclass override.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCICrashReportProviderSwigBase : SCICrashReportProvider {
  private HandleRef swigCPtr;
  /// <summary>
  /// The delegates are kept in fields so they stay reachable for as long as this object, because
  /// native code holds only their function pointers.
  /// </summary>
  private SwigDelegateSCICrashReportProviderSwigBase_0 swigDelegate0;
  private SwigDelegateSCICrashReportProviderSwigBase_1 swigDelegate1;
  private SwigDelegateSCICrashReportProviderSwigBase_2 swigDelegate2;
  private SwigDelegateSCICrashReportProviderSwigBase_3 swigDelegate3;

  public delegate void SwigDelegateSCICrashReportProviderSwigBase_0(int projectType);
  public delegate void SwigDelegateSCICrashReportProviderSwigBase_1(IntPtr properties);
  /// <summary>
  /// Both strings arrive from native code as null-terminated UTF-16 strings.
  /// </summary>
  public delegate void SwigDelegateSCICrashReportProviderSwigBase_2([MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string value);
  public delegate void SwigDelegateSCICrashReportProviderSwigBase_3(bool enable);

  internal SCICrashReportProviderSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCICrashReportProviderSwigBase) {}

  internal SCICrashReportProviderSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCICrashReportProviderSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCICrashReportProviderSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCICrashReportProviderSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCICrashReportProviderSwigBase_object_connect")]
  private static extern void SCICrashReportProviderSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  private void SwigObjectConnect() {
    // A weak handle lets native code refer back to this wrapper without keeping it alive; the
    // handle's address is what is passed across.
    GCHandle swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCICrashReportProviderSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(swigGCHandle));
  }

  /// <summary>
  /// The body runs after the chained constructor has set swigCPtr, which both connect steps pass to
  /// native code.
  /// </summary>
  public SCICrashReportProviderSwigBase() : this(sclibPINVOKE.new_SCICrashReportProviderSwigBase(), true) {
    SwigObjectConnect();

    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A method that is not overridden leaves its delegate field null, and that null is passed to
    // the native connect call.
    if (SwigDerivedClassHasMethod("startCrashReporter", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCICrashReportProviderSwigBase_0(SwigDirectorstartCrashReporter);
    if (SwigDerivedClassHasMethod("updateUser", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCICrashReportProviderSwigBase_1(SwigDirectorupdateUser);
    if (SwigDerivedClassHasMethod("setTag", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCICrashReportProviderSwigBase_2(SwigDirectorsetTag);
    if (SwigDerivedClassHasMethod("enableLogging", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCICrashReportProviderSwigBase_3(SwigDirectorenableLogging);
    sclibPINVOKE.SCICrashReportProviderSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // GetMethod with exact parameter types returns the most derived override, so DeclaringType
    // names the class that last declared it. Example: a subclass MyProvider that overrides setTag
    // yields MyProvider, a subclass of this class, so the result is true. Without that override it
    // yields SCICrashReportProvider, which is a base and not a subclass, so the result is false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCICrashReportProviderSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectorstartCrashReporter(int projectType) {
    startCrashReporter((SCICrashReportProjectType)projectType);
  }

  private void SwigDirectorupdateUser(IntPtr properties) {
    // A zero pointer becomes null before the virtual call; any other pointer is wrapped with
    // ownership set to true.
    updateUser((properties == IntPtr.Zero) ? null : new SCIPropertyBag(properties, true));
  }

  private void SwigDirectorsetTag([MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string value) {
    setTag(tag, value);
  }

  private void SwigDirectorenableLogging(bool enable) {
    enableLogging(enable);
  }

  /// <summary>
  /// These type lists match the managed signatures of the four virtual methods. They are static, so
  /// they are initialized before any constructor reaches SwigDirectorConnect.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(SCICrashReportProjectType) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(SCIPropertyBag) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(string), typeof(string) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(bool) };
}

}
