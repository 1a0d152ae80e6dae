/*
 * Managed base that lets a C# subclass implement the native mDNS delegate. The public constructor
 * creates and owns the native object, hands native code a weak GC handle to this wrapper, then
 * registers a callback delegate for each of the four methods the subclass overrides, passing null
 * for the rest. Native calls arrive through the SwigDirector methods, which wrap raw listener
 * pointers as SCIMdnsListener objects before calling the virtual methods.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;
public class SCIMdnsDelegateSwigBase : SCIMdnsDelegate {
    internal SCIMdnsDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIMdnsDelegateSwigBase)) {}

    internal SCIMdnsDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMdnsDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMdnsDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private HandleRef swigCPtr;
  public delegate void SwigDelegateSCIMdnsDelegateSwigBase_0();
  public delegate void SwigDelegateSCIMdnsDelegateSwigBase_1();
  public delegate bool SwigDelegateSCIMdnsDelegateSwigBase_2(IntPtr pListener);
  public delegate bool SwigDelegateSCIMdnsDelegateSwigBase_3(IntPtr pListener);
  /// <summary>
  /// Held in fields so each delegate given to native code stays reachable as long as this wrapper
  /// does.
  /// </summary>
  private SwigDelegateSCIMdnsDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIMdnsDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIMdnsDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCIMdnsDelegateSwigBase_3 swigDelegate3;

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIMdnsDelegateSwigBase_object_connect")]
  private static extern void SCIMdnsDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  public override IntPtr getNativeCPtr() { 
        return swigCPtr.Handle; 
  }

  ~SCIMdnsDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle does not keep the wrapper alive, so native code can refer back to it without
    // blocking collection.
    GCHandle weakThisHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIMdnsDelegateSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(weakThisHandle));
  }
  /// <summary>
  /// Both connect calls use swigCPtr, so they must run after the chained constructor has set it.
  /// </summary>
  public SCIMdnsDelegateSwigBase() : this(sclibPINVOKE.new_SCIMdnsDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("startPlayerDiscovery", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIMdnsDelegateSwigBase_0(SwigDirectorstartPlayerDiscovery);
    if (SwigDerivedClassHasMethod("stopPlayerDiscovery", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIMdnsDelegateSwigBase_1(SwigDirectorstopPlayerDiscovery);
    if (SwigDerivedClassHasMethod("registerListener", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIMdnsDelegateSwigBase_2(SwigDirectorregisterListener);
    if (SwigDerivedClassHasMethod("unregisterListener", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIMdnsDelegateSwigBase_3(SwigDirectorunregisterListener);
    sclibPINVOKE.SCIMdnsDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // GetType() gives the runtime subclass; IsSubclassOf is strict, so the check is false when the
    // matched method is declared here or in SCIMdnsDelegate, which leaves that delegate null.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIMdnsDelegateSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectorstartPlayerDiscovery() {
    startPlayerDiscovery();
  }

  private void SwigDirectorstopPlayerDiscovery() {
    stopPlayerDiscovery();
  }

  private bool SwigDirectorregisterListener(IntPtr pListener) {
    // A zero pointer becomes null; otherwise a new wrapper is made on every call with cMemoryOwn
    // set to true, so it counts as owning the native listener.
    return registerListener((pListener == IntPtr.Zero) ? null : new SCIMdnsListener(pListener, true));
  }

  private bool SwigDirectorunregisterListener(IntPtr pListener) {
    return unregisterListener((pListener == IntPtr.Zero) ? null : new SCIMdnsListener(pListener, true));
  }

  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  /// <summary>
  /// The parameter lists must match the overridable signatures exactly, so an overload with other
  /// parameters is not detected as an override.
  /// </summary>
  private static Type[] swigMethodTypes2 = new Type[] { typeof(SCIMdnsListener) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(SCIMdnsListener) };
}

}
