/*
 * Lets a managed subclass act as a native network management delegate by supplying the network
 * type and an SSID refresh. Construction creates and owns a native object and passes native code a
 * weak handle to this instance. It then registers a callback only for those of the two methods
 * that a subclass declares. Native calls reach the private forwarding methods, which call the
 * subclass overrides.
 */
using Welratra.SCLib.Interop.Utils;
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCINetworkManagementDelegateSwigBase : SCINetworkManagementDelegate {
  private HandleRef swigCPtr;
  /// <summary>
  /// These delegate fields keep the registered callbacks reachable while this object lives; each
  /// stays null when its method is not declared by a subclass.
  /// </summary>
  private SwigDelegateSCINetworkManagementDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCINetworkManagementDelegateSwigBase_1 swigDelegate1;

  internal SCINetworkManagementDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCINetworkManagementDelegateSwigBase) {
  }

  internal SCINetworkManagementDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINetworkManagementDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINetworkManagementDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCINetworkManagementDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
	  base.MarkObjectToBeFreed();
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCINetworkManagementDelegateSwigBase_object_connect")]
  private static extern void SCINetworkManagementDelegateSwigBase_object_connect(HandleRef nativeObj, System.IntPtr managedObj);

  private void SwigObjectConnect() {
    // Using weak references so that the C# object doesn't get resurrected if its destructor is ever run
    GCHandle weakThisHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCINetworkManagementDelegateSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(weakThisHandle));
  }

  /// <summary>
  /// The chained constructor sets swigCPtr first, and both connect calls then pass it to native
  /// code.
  /// </summary>
  public SCINetworkManagementDelegateSwigBase() : this(sclibPINVOKE.new_SCINetworkManagementDelegateSwigBase(), true) {
    SwigObjectConnect();
SwigDirectorConnect();
}

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("getNetworkType", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCINetworkManagementDelegateSwigBase_0(SwigDirectorgetNetworkType);
    if (SwigDerivedClassHasMethod("refreshSSID", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCINetworkManagementDelegateSwigBase_1(SwigDirectorrefreshSSID);
    // Both slots go to native code in a fixed order, with null for any method the subclass does
    // not declare.
    sclibPINVOKE.SCINetworkManagementDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(
      methodName,
      System.Reflection.BindingFlags.Public |
        System.Reflection.BindingFlags.NonPublic |
        System.Reflection.BindingFlags.Instance,
      null,
      methodTypes,
      null
    );
    // Only a declaration in a type derived from this class counts, so the inherited base
    // declaration does not register a callback.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCINetworkManagementDelegateSwigBase));
    return hasDerivedMethod;
  }

  private int SwigDirectorgetNetworkType() {
    // The enum result is cast to int because native code receives the network type as a plain
    // integer.
    return (int)getNetworkType();
  }

  private void SwigDirectorrefreshSSID(bool bShouldFireEvent) {
    refreshSSID(bShouldFireEvent);
  }

  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(bool) };
  public delegate int SwigDelegateSCINetworkManagementDelegateSwigBase_0();
  public delegate void SwigDelegateSCINetworkManagementDelegateSwigBase_1(bool bShouldFireEvent);
}

}
