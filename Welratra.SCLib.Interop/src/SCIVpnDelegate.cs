/*
 * Wraps a native VPN delegate that a managed subclass can extend by overriding requestVPN,
 * openVPNSettings, canOpenVPNSettings, or the queryInterface and getRootObject methods from
 * SCIObj. On an instance that is not overridden, the public virtuals call the native
 * implementation. The public constructor creates the native object and then connects delegates for
 * only the methods a derived class declares. Unlike the voice-service delegate, it passes no
 * GCHandle to native code.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIVpnDelegate : SCIObj {
  private HandleRef swigCPtr;
  /// <summary>
  /// The delegates are held in fields so they outlive the function pointers that director_connect
  /// gives to native code.
  /// </summary>
  private SwigDelegateSCIVpnDelegate_0 swigDelegate0;
  private SwigDelegateSCIVpnDelegate_1 swigDelegate1;
  private SwigDelegateSCIVpnDelegate_2 swigDelegate2;
  private SwigDelegateSCIVpnDelegate_3 swigDelegate3;
  private SwigDelegateSCIVpnDelegate_4 swigDelegate4;

  internal SCIVpnDelegate(IntPtr cPtr, bool cMemoryOwn) : 
      this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIVpnDelegate))
  {
  }

  /// <summary>
  /// The base is given the upcast pointer, and swigCPtr keeps the unconverted one for the
  /// VPN-specific calls.
  /// </summary>
  internal SCIVpnDelegate(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIVpnDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIVpnDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  ~SCIVpnDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The base implementation forwards to native code; an override in a subclass replaces it for
  /// both managed and native callers.
  /// </summary>
  public virtual bool requestVPN() {
    bool ret = sclibPINVOKE.SCIVpnDelegate_requestVPN(swigCPtr);
    return ret;
  }

  public virtual void openVPNSettings() {
    sclibPINVOKE.SCIVpnDelegate_openVPNSettings(swigCPtr);
  }

  public virtual bool canOpenVPNSettings() {
    bool ret = sclibPINVOKE.SCIVpnDelegate_canOpenVPNSettings(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The director is connected after the native object exists so swigCPtr is valid and GetType()
  /// reports the subclass.
  /// </summary>
  public SCIVpnDelegate() : this(sclibPINVOKE.new_SCIVpnDelegate(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// queryInterface and getRootObject are checked like the VPN methods, so they are routed to
  /// managed code only when a derived class declares them.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("queryInterface", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIVpnDelegate_0(SwigDirectorqueryInterface);
    if (SwigDerivedClassHasMethod("getRootObject", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIVpnDelegate_1(SwigDirectorgetRootObject);
    if (SwigDerivedClassHasMethod("requestVPN", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIVpnDelegate_2(SwigDirectorrequestVPN);
    if (SwigDerivedClassHasMethod("openVPNSettings", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIVpnDelegate_3(SwigDirectoropenVPNSettings);
    if (SwigDerivedClassHasMethod("canOpenVPNSettings", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIVpnDelegate_4(SwigDirectorcanOpenVPNSettings);
    sclibPINVOKE.SCIVpnDelegate_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Only a method declared in a class derived from SCIVpnDelegate counts; the versions inherited
    // from here or from SCIObj do not.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIVpnDelegate));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The SCIObj returned by the managed method is handed back to native code as its raw native
  /// pointer.
  /// </summary>
  private IntPtr SwigDirectorqueryInterface([MarshalAs(UnmanagedType.LPWStr)] string sIfcID) {
    return SCIObj.getCPtr(queryInterface(sIfcID)).Handle;
  }

  private IntPtr SwigDirectorgetRootObject() {
    return SCIObj.getCPtr(getRootObject()).Handle;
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

  private static Type[] swigMethodTypes0 = new Type[] { typeof(string) };
  /// <summary>
  /// The empty arrays match only the parameterless overloads of these methods.
  /// </summary>
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] {  };
  private static Type[] swigMethodTypes4 = new Type[] {  };
  /// <summary>
  /// The interface id arrives as a UTF-16 string, and the result is returned to native code as a
  /// raw pointer.
  /// </summary>
  public delegate IntPtr SwigDelegateSCIVpnDelegate_0([MarshalAs(UnmanagedType.LPWStr)] string sIfcID);
  public delegate IntPtr SwigDelegateSCIVpnDelegate_1();
  public delegate bool SwigDelegateSCIVpnDelegate_2();
  public delegate void SwigDelegateSCIVpnDelegate_3();
  public delegate bool SwigDelegateSCIVpnDelegate_4();
}
}
