/*
 * Extends SCIAndroidVPNDelegate with a native counterpart of its own. Its public constructor
 * creates that object and registers callbacks for requestVPN, openVPNSettings and
 * canOpenVPNSettings when a further subclass overrides them. It chains to the base's pointer
 * constructor, so the base's own connection step, which also covers queryInterface, does not run
 * for these instances.
 */
using System;
using System.Reflection;

namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIAndroidVPNDelegateSwigBase : SCIAndroidVPNDelegate {
  private HandleRef swigCPtr;
  private SwigDelegateSCIAndroidVPNDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIAndroidVPNDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIAndroidVPNDelegateSwigBase_2 swigDelegate2;

  internal SCIAndroidVPNDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIAndroidVPNDelegateSwigBase) {
  }

  /// <summary>
  /// The base receives the pointer upcast by SCIAndroidVPNDelegateSwigBase_SWIGUpcast; swigCPtr
  /// keeps the original for calls made as this type.
  /// </summary>
  internal SCIAndroidVPNDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAndroidVPNDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAndroidVPNDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  ~SCIAndroidVPNDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Only this constructor creates an owned native object and connects callbacks; pointer-based
  /// construction does neither.
  /// </summary>
  public SCIAndroidVPNDelegateSwigBase() : this(sclibPINVOKE.new_SCIAndroidVPNDelegateSwigBase(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Three slots with no queryInterface; a method counts only if overridden below this class, so an
  /// override written in SCIAndroidVPNDelegate alone would not register here.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("requestVPN", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIAndroidVPNDelegateSwigBase_0(SwigDirectorrequestVPN);
    if (SwigDerivedClassHasMethod("openVPNSettings", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIAndroidVPNDelegateSwigBase_1(SwigDirectoropenVPNSettings);
    if (SwigDerivedClassHasMethod("canOpenVPNSettings", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIAndroidVPNDelegateSwigBase_2(SwigDirectorcanOpenVPNSettings);
    sclibPINVOKE.SCIAndroidVPNDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// Same exact-signature lookup as the base, but measured against SCIAndroidVPNDelegateSwigBase,
  /// so a declaring type of this class or SCIAndroidVPNDelegate gives false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIAndroidVPNDelegateSwigBase));
    return hasDerivedMethod;
  }

  private bool SwigDirectorrequestVPN() {
    return requestVPN();
  }

  private void SwigDirectoropenVPNSettings() {
    openVPNSettings();
  }

  private bool SwigDirectorcanOpenVPNSettings() {
    return canOpenVPNSettings();
  }

  public delegate bool SwigDelegateSCIAndroidVPNDelegateSwigBase_0();
  public delegate void SwigDelegateSCIAndroidVPNDelegateSwigBase_1();
  public delegate bool SwigDelegateSCIAndroidVPNDelegateSwigBase_2();

  private static Type[] swigMethodTypes0 = new Type[0];
  private static Type[] swigMethodTypes1 = new Type[0];
  private static Type[] swigMethodTypes2 = new Type[0];
}

}
