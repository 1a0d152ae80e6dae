/*
 * Wraps a native security-context object so that a managed subclass can override its eleven
 * callbacks and have native code call back into C#. The public constructor creates the native
 * object and then runs SwigDirectorConnect. That method uses reflection to find which callbacks
 * the runtime subclass overrides, builds a delegate for each one and passes all slots to native
 * code in one call. Each delegate targets a private trampoline that turns native arguments, such
 * as wide strings and raw pointers, into managed values and then calls the virtual method.
 * Wrappers built from an existing pointer skip this connection step.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCISecurityContextSwigBase : SCISecurityContext {
  internal SCISecurityContextSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISecurityContextSwigBase)) {}
  /// <summary>
  /// The base receives the pointer converted by SWIGUpcast, while swigCPtr keeps the unconverted
  /// one used for this class's own native calls.
  /// </summary>
  internal SCISecurityContextSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISecurityContextSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);

  }

  /// <summary>
  /// A null wrapper yields a zero handle, so it reaches native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SCISecurityContextSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  
  /// <summary>
  /// The finalizer only marks the native object for release through the base class, which was given
  /// the destructor delegate in the constructor.
  /// </summary>
  ~SCISecurityContextSwigBase() {
    MarkObjectToBeFreed();
  }
  
 protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private HandleRef swigCPtr;
  /// <summary>
  /// Slot N matches swigMethodTypesN and the Nth delegate argument of director_connect. A slot
  /// stays null when the subclass does not override that method. Holding the delegates in fields
  /// keeps them reachable for the garbage collector while this wrapper lives.
  /// </summary>
  private SwigDelegateSCISecurityContextSwigBase_0 swigDelegate0;
  private SwigDelegateSCISecurityContextSwigBase_1 swigDelegate1;
  private SwigDelegateSCISecurityContextSwigBase_2 swigDelegate2;
  private SwigDelegateSCISecurityContextSwigBase_3 swigDelegate3;
  private SwigDelegateSCISecurityContextSwigBase_4 swigDelegate4;
  private SwigDelegateSCISecurityContextSwigBase_5 swigDelegate5;
  private SwigDelegateSCISecurityContextSwigBase_6 swigDelegate6;
  private SwigDelegateSCISecurityContextSwigBase_7 swigDelegate7;
  private SwigDelegateSCISecurityContextSwigBase_8 swigDelegate8;
  private SwigDelegateSCISecurityContextSwigBase_9 swigDelegate9;
  private SwigDelegateSCISecurityContextSwigBase_10 swigDelegate10;

  /// <summary>
  /// Connection runs after the constructor chain, so swigCPtr is already set when director_connect
  /// receives it.
  /// </summary>
  public SCISecurityContextSwigBase() : this(sclibPINVOKE.new_SCISecurityContextSwigBase(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Each name must pair with the swigMethodTypes array of the same number; a wrong name or type
    // list leaves the slot null and the override unconnected.
    if (SwigDerivedClassHasMethod("getHHID", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCISecurityContextSwigBase_0(SwigDirectorgetHHID);
    if (SwigDerivedClassHasMethod("setHHID", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCISecurityContextSwigBase_1(SwigDirectorsetHHID);
    if (SwigDerivedClassHasMethod("getCustomerID", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCISecurityContextSwigBase_2(SwigDirectorgetCustomerID);
    if (SwigDerivedClassHasMethod("setCustomerID", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCISecurityContextSwigBase_3(SwigDirectorsetCustomerID);
    if (SwigDerivedClassHasMethod("getSerialNumber", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCISecurityContextSwigBase_4(SwigDirectorgetSerialNumber);
    if (SwigDerivedClassHasMethod("setSerialNumber", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCISecurityContextSwigBase_5(SwigDirectorsetSerialNumber);
    if (SwigDerivedClassHasMethod("getEnvironment", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCISecurityContextSwigBase_6(SwigDirectorgetEnvironment);
    if (SwigDerivedClassHasMethod("setCertificateEnvironment", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCISecurityContextSwigBase_7(SwigDirectorsetCertificateEnvironment);
    if (SwigDerivedClassHasMethod("validateCertificateData", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCISecurityContextSwigBase_8(SwigDirectorvalidateCertificateData);
    if (SwigDerivedClassHasMethod("validateCertificateChain", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCISecurityContextSwigBase_9(SwigDirectorvalidateCertificateChain);
    if (SwigDerivedClassHasMethod("logCertificateData", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateSCISecurityContextSwigBase_10(SwigDirectorlogCertificateData);
    sclibPINVOKE.SCISecurityContextSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Searches the runtime type by exact parameter types, including non-public instance methods,
    // so an overridden method returns the MethodInfo of its most-derived declaration.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false for this class itself, so only a declaration in a strict subclass
    // counts. A subclass that overrides getHHID yields true, while a method declared only here or
    // higher yields false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCISecurityContextSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The result is marshalled to native code as a UTF-16 wide string (LPWStr).
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetHHID() {
    return getHHID();
  }

  private void SwigDirectorsetHHID([MarshalAs(UnmanagedType.LPWStr)] string sHHID) {
    setHHID(sHHID);
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetCustomerID() {
    return getCustomerID();
  }

  private void SwigDirectorsetCustomerID([MarshalAs(UnmanagedType.LPWStr)] string sCustomerID) {
    setCustomerID(sCustomerID);
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetSerialNumber() {
    return getSerialNumber();
  }

  private void SwigDirectorsetSerialNumber([MarshalAs(UnmanagedType.LPWStr)] string sSerialNumber) {
    setSerialNumber(sSerialNumber);
  }

  /// <summary>
  /// The enum is sent as its underlying int value.
  /// </summary>
  private int SwigDirectorgetEnvironment() {
    return (int)getEnvironment();
  }

  private void SwigDirectorsetCertificateEnvironment([MarshalAs(UnmanagedType.LPWStr)] string environment) {
    setCertificateEnvironment(environment);
  }

  /// <summary>
  /// A zero pointer reaches the override as null; any other pointer is wrapped in a new SCIData
  /// with the ownership flag set to true.
  /// </summary>
  private bool SwigDirectorvalidateCertificateData(IntPtr certData) {
    return validateCertificateData((certData == IntPtr.Zero) ? null : new SCIData(certData, true));
  }

  private bool SwigDirectorvalidateCertificateChain(IntPtr chain) {
    return validateCertificateChain((chain == IntPtr.Zero) ? null : new SCICertificateChain(chain, true));
  }

  private void SwigDirectorlogCertificateData(IntPtr certData) {
    logCertificateData((certData == IntPtr.Zero) ? null : new SCIData(certData, true));
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCISecurityContextSwigBase_0();
  public delegate void SwigDelegateSCISecurityContextSwigBase_1([MarshalAs(UnmanagedType.LPWStr)] string sHHID);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCISecurityContextSwigBase_2();
  public delegate void SwigDelegateSCISecurityContextSwigBase_3([MarshalAs(UnmanagedType.LPWStr)] string sCustomerID);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCISecurityContextSwigBase_4();
  public delegate void SwigDelegateSCISecurityContextSwigBase_5([MarshalAs(UnmanagedType.LPWStr)] string sSerialNumber);
  public delegate int SwigDelegateSCISecurityContextSwigBase_6();
  public delegate void SwigDelegateSCISecurityContextSwigBase_7([MarshalAs(UnmanagedType.LPWStr)] string environment);
  public delegate bool SwigDelegateSCISecurityContextSwigBase_8(IntPtr certData);
  public delegate bool SwigDelegateSCISecurityContextSwigBase_9(IntPtr chain);
  public delegate void SwigDelegateSCISecurityContextSwigBase_10(IntPtr certData);

  /// <summary>
  /// Parameter type lists for SwigDerivedClassHasMethod; an empty array matches only a
  /// parameterless overload.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {   };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] {   };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes4 = new Type[] {   };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes6 = new Type[] {   };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(SCIData) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(SCICertificateChain) };
  private static Type[] swigMethodTypes10 = new Type[] { typeof(SCIData) };
}

}
