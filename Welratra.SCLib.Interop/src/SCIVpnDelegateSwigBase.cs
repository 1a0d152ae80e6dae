/*
 * Lets a managed subclass override requestVPN, openVPNSettings and canOpenVPNSettings and have
 * those overrides reachable from a native object. The public constructor creates the native object
 * and then calls SwigDirectorConnect. SwigDirectorConnect uses reflection to find which of the
 * three methods the runtime type overrides. It builds a delegate only for those methods and passes
 * all three delegate fields to director_connect; fields for methods that are not overridden stay
 * null.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIVpnDelegateSwigBase : SCIVpnDelegate {
  internal SCIVpnDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIVpnDelegateSwigBase)) {
  }

  internal SCIVpnDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIVpnDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIVpnDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIVpnDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public SCIVpnDelegateSwigBase() : this(sclibPINVOKE.new_SCIVpnDelegateSwigBase(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Each delegate is stored in a field rather than only passed, so it stays reachable for as
    // long as this object does.
    if (SwigDerivedClassHasMethod("requestVPN", swigMethodTypes0)) swigDelegate0 = new SwigDelegateSCIVpnDelegateSwigBase_0(SwigDirectorrequestVPN);
    if (SwigDerivedClassHasMethod("openVPNSettings", swigMethodTypes1)) swigDelegate1 = new SwigDelegateSCIVpnDelegateSwigBase_1(SwigDirectoropenVPNSettings);
    if (SwigDerivedClassHasMethod("canOpenVPNSettings", swigMethodTypes2)) swigDelegate2 = new SwigDelegateSCIVpnDelegateSwigBase_2(SwigDirectorcanOpenVPNSettings);
    sclibPINVOKE.SCIVpnDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Empty type arrays select the parameterless overload on the runtime type. For example, with a
    // class Foo deriving from SCIVpnDelegateSwigBase and overriding requestVPN, DeclaringType is
    // Foo, IsSubclassOf is true, and the delegate is created. A method declared only on this class
    // or above gives false.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIVpnDelegateSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The delegates point at these private adapters, which call the virtual method so that any
  /// subclass override runs.
  /// </summary>
  private bool SwigDirectorrequestVPN() {
    return requestVPN();
  }

  private void SwigDirectoropenVPNSettings() {
    openVPNSettings();
  }

  private bool SwigDirectorcanOpenVPNSettings() {
    return canOpenVPNSettings();
  }

  public delegate bool SwigDelegateSCIVpnDelegateSwigBase_0();
  public delegate void SwigDelegateSCIVpnDelegateSwigBase_1();
  public delegate bool SwigDelegateSCIVpnDelegateSwigBase_2();

  private HandleRef swigCPtr;
  private SwigDelegateSCIVpnDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIVpnDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIVpnDelegateSwigBase_2 swigDelegate2;

  /// <summary>
  /// All three callbacks take no arguments, hence the empty arrays.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{};
  private static Type[] swigMethodTypes1 = new Type[]{};
  private static Type[] swigMethodTypes2 = new Type[]{};
}

}
