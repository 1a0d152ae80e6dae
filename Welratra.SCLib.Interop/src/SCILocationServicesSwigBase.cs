/*
 * Lets a managed subclass supply the four location-service methods to native callers. The public
 * constructor creates and owns a native object and registers a weak handle to this wrapper with
 * it. It then builds a callback delegate for each of the four methods the subclass declares, and
 * passes all four to director_connect, with null for any method the subclass does not declare.
 * Native calls arrive through those delegates, which invoke the virtual methods and convert
 * arguments and results between pointers, ints and wide strings.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCILocationServicesSwigBase : SCILocationServices {
  /// <summary>
  /// Pointer as this derived type; the base class receives the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCILocationServicesSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCILocationServicesSwigBase) {
  }

  internal SCILocationServicesSwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILocationServicesSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILocationServicesSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  ~SCILocationServicesSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() 
  {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect()
  {
    // A weak handle lets native code reach this wrapper without keeping it from being collected.
    GCHandle weakThisHandle = GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
    SCILocationServicesSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(weakThisHandle));
  }

  public SCILocationServicesSwigBase() : this(sclibPINVOKE.new_SCILocationServicesSwigBase(), true) 
  {
    // Both connect steps need the native object that the chained constructor just created.
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Kept in fields so each delegate lives as long as this wrapper while native code holds its
  /// function pointer; each stays null unless the subclass declares that method.
  /// </summary>
  private SwigDelegateSCILocationServicesSwigBase_0 swigDelegate0;
  private SwigDelegateSCILocationServicesSwigBase_1 swigDelegate1;
  private SwigDelegateSCILocationServicesSwigBase_2 swigDelegate2;
  private SwigDelegateSCILocationServicesSwigBase_3 swigDelegate3;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("getLocationUsageDescription", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCILocationServicesSwigBase_0(SwigDirectorgetLocationUsageDescription);
    if (SwigDerivedClassHasMethod("getLocationUsageExistingHHDescription", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCILocationServicesSwigBase_1(SwigDirectorgetLocationUsageExistingHHDescription);
    if (SwigDerivedClassHasMethod("createRequestLocationInformationAction", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCILocationServicesSwigBase_2(SwigDirectorcreateRequestLocationInformationAction);
    if (SwigDerivedClassHasMethod("locationStatus", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCILocationServicesSwigBase_3(SwigDirectorlocationStatus);
    sclibPINVOKE.SCILocationServicesSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when the method found is declared below this class. A subclass that overrides
    // locationStatus gives that subclass and true, while the inherited method gives
    // SCILocationServices and false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCILocationServicesSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Strings cross to native code as UTF-16 pointers.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCILocationServicesSwigBase_0();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCILocationServicesSwigBase_1();
  public delegate IntPtr SwigDelegateSCILocationServicesSwigBase_2(IntPtr requestedProps);
  public delegate int SwigDelegateSCILocationServicesSwigBase_3();

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetLocationUsageDescription() {
    return getLocationUsageDescription();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetLocationUsageExistingHHDescription() {
    return getLocationUsageExistingHHDescription();
  }

  private IntPtr SwigDirectorcreateRequestLocationInformationAction(IntPtr requestedProps) {
    // The incoming array pointer is wrapped as owner, or becomes null if zero; a null action
    // result goes back as a zero pointer.
    return SCIAction.getCPtr(createRequestLocationInformationAction((requestedProps == IntPtr.Zero) ? null : new SCIStringArray(requestedProps, true))).Handle;
  }

  private int SwigDirectorlocationStatus() {
    // Native callers get the enum's int value; for example, StatusDisabled is returned as 2.
    return (int)locationStatus();
  }

  /// <summary>
  /// Exact parameter lists for the GetMethod lookups, so an overload with other parameters is not
  /// matched.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(SCIStringArray) };
  private static Type[] swigMethodTypes3 = new Type[] {  };
  /// <summary>
  /// Gives the native object the weak handle made in SwigObjectConnect.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCILocationServicesSwigBase_object_connect")]
  private static extern void SCILocationServicesSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);
}

}
