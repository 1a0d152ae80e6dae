/*
 * Wraps a native listener object so that native code can call back into managed overrides of four
 * notification methods. The public constructor creates and owns the native object. It then hands
 * native code a weak handle to this instance and registers one callback delegate for each
 * notification method that a derived class declares. Native calls arrive at the private forwarding
 * methods, which call the virtual methods of the subclass. A method the subclass does not declare
 * is registered as a null delegate.
 */
using Welratra.SCLib.Interop.Utils;
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCINetstartListenerSwigBase : SCINetstartListener {
  /// <summary>
  /// Pointer to the native object as this class's own type; the base class receives the upcast
  /// pointer instead, so both views refer to one native object.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Each delegate field holds the callback passed to native code, keeping it reachable for as long
  /// as this object; a field stays null when the matching method is not declared by a subclass.
  /// </summary>
  private SwigDelegateSCINetstartListenerSwigBase_0 swigDelegate0;
  private SwigDelegateSCINetstartListenerSwigBase_1 swigDelegate1;
  private SwigDelegateSCINetstartListenerSwigBase_2 swigDelegate2;
  private SwigDelegateSCINetstartListenerSwigBase_3 swigDelegate3;

  internal SCINetstartListenerSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCINetstartListenerSwigBase) {
  }

  internal SCINetstartListenerSwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINetstartListenerSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINetstartListenerSwigBase obj) {
    // A null wrapper maps to a zero handle so it can still be passed to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCINetstartListenerSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
	  base.MarkObjectToBeFreed();
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCINetstartListenerSwigBase_object_connect")]
  private static extern void SCINetstartListenerSwigBase_object_connect(HandleRef nativeObj, System.IntPtr managedObj);

  private void SwigObjectConnect() {
    // Using weak references so that the C# object doesn't get resurrected if its destructor is ever run
    GCHandle weakThisHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCINetstartListenerSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(weakThisHandle));
  }

  public SCINetstartListenerSwigBase() : this(sclibPINVOKE.new_SCINetstartListenerSwigBase(), true) {
    SwigObjectConnect();
SwigDirectorConnect();
}

  private void SwigDirectorConnect() {
    // Each check uses the exact parameter list from the matching swigMethodTypes array, so an
    // overload with other parameters is not registered.
    if (SwigDerivedClassHasMethod("onDeviceDiscoveryWaiting", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCINetstartListenerSwigBase_0(SwigDirectoronDeviceDiscoveryWaiting);
    if (SwigDerivedClassHasMethod("onJoinFail", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCINetstartListenerSwigBase_1(SwigDirectoronJoinFail);
    if (SwigDerivedClassHasMethod("onJoinComplete", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCINetstartListenerSwigBase_2(SwigDirectoronJoinComplete);
    if (SwigDerivedClassHasMethod("onNetParamsAcquired", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCINetstartListenerSwigBase_3(SwigDirectoronNetParamsAcquired);
    // The four slots are passed in a fixed order matching the four callbacks, with null in any
    // slot whose method was not found in a subclass.
    sclibPINVOKE.SCINetstartListenerSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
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
    // True only when the found method is declared in a type derived from this class; a declaration
    // inherited from the base types yields false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCINetstartListenerSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectoronDeviceDiscoveryWaiting() {
    onDeviceDiscoveryWaiting();
  }

  private void SwigDirectoronJoinFail() {
    onJoinFail();
  }

  private void SwigDirectoronJoinComplete() {
    onJoinComplete();
  }

  /// <summary>
  /// The hhid string arrives from native code as a wide (LPWStr) string and is converted to a
  /// managed string before being forwarded with channel.
  /// </summary>
  private void SwigDirectoronNetParamsAcquired([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string hhid, int channel) {
    onNetParamsAcquired(hhid, channel);
  }

  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(int) };
  public delegate void SwigDelegateSCINetstartListenerSwigBase_0();
  public delegate void SwigDelegateSCINetstartListenerSwigBase_1();
  public delegate void SwigDelegateSCINetstartListenerSwigBase_2();
  public delegate void SwigDelegateSCINetstartListenerSwigBase_3([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string hhid, int channel);
}

}
