/*
 * Lets a managed subclass implement the string-input interface that native code calls back into.
 * The public constructor creates a native object owned by this wrapper and gives native code a
 * weak handle to this instance. It then registers one callback for each virtual method that the
 * runtime type overrides. Each callback forwards to the managed virtual method, marshalling
 * strings as UTF-16 and enums as int. Wrappers built by the internal constructors around an
 * existing pointer skip both connection steps, so native calls on them reach no managed overrides.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIStringInputSwigBase : SCIStringInput {
  private HandleRef swigCPtr;

  internal SCIStringInputSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStringInputSwigBase)) {
  }

  internal SCIStringInputSwigBase(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStringInputSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate)
  {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Hides the base lookup so callers get this class's own pointer. A null wrapper maps to a zero
  /// handle.
  /// </summary>
  internal new static HandleRef getCPtr(SCIStringInputSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SCIStringInputSwigBase() {
    MarkObjectToBeFreed();
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }


  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }


  /// <summary>
  /// The native object is created owned (true), then linked to this instance, then given its
  /// callbacks, in that order.
  /// </summary>
  public SCIStringInputSwigBase() : this(sclibPINVOKE.new_SCIStringInputSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigObjectConnect() {
    // A weak handle lets native code find this wrapper without keeping it alive for the garbage
    // collector.
    GCHandle swigObjectWeakReference = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIStringInputSwigBase_object_connect(SCIStringInputSwigBase.getCPtr(this), GCHandle.ToIntPtr(swigObjectWeakReference));
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIStringInputSwigBase_object_connect")]
  private static extern void SCIStringInputSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  private void SwigDirectorConnect() {
    // Each check leaves its delegate null when the method is not overridden, so native code gets a
    // null callback for that slot.
    if (SwigDerivedClassHasMethod("getInterfaceID", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIStringInputSwigBase_0(SwigDirectorgetInterfaceID);
    if (SwigDerivedClassHasMethod("getString", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIStringInputSwigBase_1(SwigDirectorgetString);
    if (SwigDerivedClassHasMethod("setString", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIStringInputSwigBase_2(SwigDirectorsetString);
    if (SwigDerivedClassHasMethod("getMaxNumChars", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIStringInputSwigBase_3(SwigDirectorgetMaxNumChars);
    if (SwigDerivedClassHasMethod("getRecommendedInputMethodType", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIStringInputSwigBase_4(SwigDirectorgetRecommendedInputMethodType);
    if (SwigDerivedClassHasMethod("isLocked", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIStringInputSwigBase_5(SwigDirectorisLocked);
    // The two isValid overloads are told apart only by their parameter lists: none for this one, a
    // single string for the next.
    if (SwigDerivedClassHasMethod("isValid", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIStringInputSwigBase_6(SwigDirectorisValid__SWIG_0);
    if (SwigDerivedClassHasMethod("isValid", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIStringInputSwigBase_7(SwigDirectorisValid__SWIG_1);
    if (SwigDerivedClassHasMethod("getValidationStatus", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCIStringInputSwigBase_8(SwigDirectorgetValidationStatus);
    if (SwigDerivedClassHasMethod("getValidationMessage", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCIStringInputSwigBase_9(SwigDirectorgetValidationMessage);
    // All ten delegates, null or not, are passed by position in one call. Swapping arguments would
    // bind callbacks to the wrong methods.
    sclibPINVOKE.SCIStringInputSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Looks up the method on the runtime type with exactly these parameter types, public or not.
    // Example: if a subclass overrides getString, the declaring type is that subclass and the
    // result is true. If it does not, the declaring type is this class or an ancestor, and the
    // result is false, since a type is not its own subclass.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    System.Type declaringType = methodInfo.DeclaringType;
    bool hasDerivedMethod = declaringType.IsSubclassOf(typeof(SCIStringInputSwigBase));
    return hasDerivedMethod;
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetInterfaceID() {
    return getInterfaceID();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetString() {
    return getString();
  }

  private void SwigDirectorsetString([MarshalAs(UnmanagedType.LPWStr)] string sValue) {
    setString(sValue);
  }

  private int SwigDirectorgetMaxNumChars() {
    return getMaxNumChars();
  }

  private int SwigDirectorgetRecommendedInputMethodType() {
    // The enum crosses to native code as its underlying int.
    return (int)getRecommendedInputMethodType();
  }

  private bool SwigDirectorisLocked() {
    return isLocked();
  }

  private bool SwigDirectorisValid__SWIG_0() {
    return isValid();
  }

  private bool SwigDirectorisValid__SWIG_1([MarshalAs(UnmanagedType.LPWStr)] string sValue) {
    return isValid(sValue);
  }

  private int SwigDirectorgetValidationStatus() {
    return (int)getValidationStatus();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetValidationMessage() {
    return getValidationMessage();
  }

  /// <summary>
  /// Kept in fields so each callback stays reachable, and is not collected, while native code holds
  /// its function pointer.
  /// </summary>
  private SwigDelegateSCIStringInputSwigBase_0 swigDelegate0;
  private SwigDelegateSCIStringInputSwigBase_1 swigDelegate1;
  private SwigDelegateSCIStringInputSwigBase_2 swigDelegate2;
  private SwigDelegateSCIStringInputSwigBase_3 swigDelegate3;
  private SwigDelegateSCIStringInputSwigBase_4 swigDelegate4;
  private SwigDelegateSCIStringInputSwigBase_5 swigDelegate5;
  private SwigDelegateSCIStringInputSwigBase_6 swigDelegate6;
  private SwigDelegateSCIStringInputSwigBase_7 swigDelegate7;
  private SwigDelegateSCIStringInputSwigBase_8 swigDelegate8;
  private SwigDelegateSCIStringInputSwigBase_9 swigDelegate9;

  /// <summary>
  /// Parameter type lists for the override check. Each one sits beside the delegate type whose
  /// method it selects.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIStringInputSwigBase_0();
  private static Type[] swigMethodTypes1 = new Type[] {  };
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIStringInputSwigBase_1();
  private static Type[] swigMethodTypes2 = new Type[] { typeof(string) };
  public delegate void SwigDelegateSCIStringInputSwigBase_2([MarshalAs(UnmanagedType.LPWStr)] string sValue);
  private static Type[] swigMethodTypes3 = new Type[] {  };
  public delegate int SwigDelegateSCIStringInputSwigBase_3();
  private static Type[] swigMethodTypes4 = new Type[] {  };
  public delegate int SwigDelegateSCIStringInputSwigBase_4();
  private static Type[] swigMethodTypes5 = new Type[] {  };
  public delegate bool SwigDelegateSCIStringInputSwigBase_5();
  private static Type[] swigMethodTypes6 = new Type[] {  };
  public delegate bool SwigDelegateSCIStringInputSwigBase_6();
  private static Type[] swigMethodTypes7 = new Type[] { typeof(string) };
  public delegate bool SwigDelegateSCIStringInputSwigBase_7([MarshalAs(UnmanagedType.LPWStr)] string sValue);
  private static Type[] swigMethodTypes8 = new Type[] {  };
  public delegate int SwigDelegateSCIStringInputSwigBase_8();
  private static Type[] swigMethodTypes9 = new Type[] {  };
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIStringInputSwigBase_9();

}

}
