/*
 * Wraps a native Android VPN delegate: requestVPN, openVPNSettings and canOpenVPNSettings forward
 * through sclibPINVOKE. The public constructor creates a native object and registers a callback
 * for each of these methods, and for queryInterface, that a subclass overrides, so native calls
 * reach the managed overrides.
 */
using System;
using System.Reflection;

namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIAndroidVPNDelegate : SCIObj {
  private HandleRef swigCPtr;
  /// <summary>
  /// Callback delegates indexed like swigMethodTypes0 to 3; any not overridden stays null, and
  /// holding them in fields keeps them reachable while this object lives.
  /// </summary>
  private SwigDelegateSCIAndroidVPNDelegate_0 swigDelegate0;
  private SwigDelegateSCIAndroidVPNDelegate_1 swigDelegate1;
  private SwigDelegateSCIAndroidVPNDelegate_2 swigDelegate2;
  private SwigDelegateSCIAndroidVPNDelegate_3 swigDelegate3;

  internal SCIAndroidVPNDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIAndroidVPNDelegate) {
  }

  internal SCIAndroidVPNDelegate(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAndroidVPNDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAndroidVPNDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  ~SCIAndroidVPNDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
    base.MarkObjectToBeFreed();
  }

  public virtual bool requestVPN() {
    bool ret = sclibPINVOKE.SCIAndroidVPNDelegate_requestVPN(swigCPtr);
    return ret;
  }

  public virtual void openVPNSettings() {
    sclibPINVOKE.SCIAndroidVPNDelegate_openVPNSettings(swigCPtr);
  }

  public virtual bool canOpenVPNSettings() {
    bool ret = sclibPINVOKE.SCIAndroidVPNDelegate_canOpenVPNSettings(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Creates and owns a new native object, then connects overrides; wrappers made from an existing
  /// pointer skip this.
  /// </summary>
  public SCIAndroidVPNDelegate() : this(sclibPINVOKE.new_SCIAndroidVPNDelegate(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Four slots: queryInterface first, then the three VPN methods, each passed as null unless
  /// overridden.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("queryInterface", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIAndroidVPNDelegate_0(SwigDirectorqueryInterface);
    if (SwigDerivedClassHasMethod("requestVPN", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIAndroidVPNDelegate_1(SwigDirectorrequestVPN);
    if (SwigDerivedClassHasMethod("openVPNSettings", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIAndroidVPNDelegate_2(SwigDirectoropenVPNSettings);
    if (SwigDerivedClassHasMethod("canOpenVPNSettings", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIAndroidVPNDelegate_3(SwigDirectorcanOpenVPNSettings);
    sclibPINVOKE.SCIAndroidVPNDelegate_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  /// <summary>
  /// True only when the runtime type's matching method is declared in a subclass of
  /// SCIAndroidVPNDelegate; a method declared in this class or above gives false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIAndroidVPNDelegate));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The interface id arrives as a wide string, as the MarshalAs attribute sets, and the result
  /// goes back as the handle SCIObj.getCPtr gives for it.
  /// </summary>
  private IntPtr SwigDirectorqueryInterface([MarshalAs(UnmanagedType.LPWStr)] string sIfcID) {
    return SCIObj.getCPtr(queryInterface(sIfcID)).Handle;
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

  public delegate IntPtr SwigDelegateSCIAndroidVPNDelegate_0([MarshalAs(UnmanagedType.LPWStr)] string sIfcID);
  public delegate bool SwigDelegateSCIAndroidVPNDelegate_1();
  public delegate void SwigDelegateSCIAndroidVPNDelegate_2();
  public delegate bool SwigDelegateSCIAndroidVPNDelegate_3();

  /// <summary>
  /// queryInterface takes one string; the three VPN methods take no parameters, hence the empty
  /// arrays.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes1 = new Type[0];
  private static Type[] swigMethodTypes2 = new Type[0];
  private static Type[] swigMethodTypes3 = new Type[0];
}

}
