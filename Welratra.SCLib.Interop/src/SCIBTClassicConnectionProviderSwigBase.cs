/*
 * Lets managed subclasses implement the native connection provider. Construction creates a native
 * object, links it to this instance through a weak GCHandle, and registers delegates for the
 * provider methods a subclass overrides. Native calls then come back through the SwigDirector
 * methods, which call the virtual methods and so reach the overrides. Those methods also convert
 * the returned strings to UTF-16 and turn the raw callback pointer into a managed wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIBTClassicConnectionProviderSwigBase : SCIBTClassicConnectionProvider {
  private HandleRef swigCPtr;

  /// <summary>
  /// Receives the native object and the GCHandle pointer built in SwigObjectConnect.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIBTClassicConnectionProviderSwigBase_object_connect")]
  private static extern void SCIBTClassicConnectionProviderSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  internal SCIBTClassicConnectionProviderSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBTClassicConnectionProviderSwigBase)) {
  }

  internal SCIBTClassicConnectionProviderSwigBase(IntPtr cPtr, bool cMemoryOwn, SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBTClassicConnectionProviderSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBTClassicConnectionProviderSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBTClassicConnectionProviderSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle lets native code find this instance without preventing its collection.
    GCHandle memoryHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIBTClassicConnectionProviderSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(memoryHandle));
  }

  /// <summary>
  /// swigCPtr is set by the chained constructor before both connect steps run. cMemoryOwn is true,
  /// so this wrapper owns the newly created native object.
  /// </summary>
  public SCIBTClassicConnectionProviderSwigBase() : this(sclibPINVOKE.new_SCIBTClassicConnectionProviderSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Each of the six checks is independent. For example, a subclass overriding only getDeviceName
    // and setCallback fills swigDelegate2 and swigDelegate5 and leaves the rest null.
    if (SwigDerivedClassHasMethod("isConnectedToWelratraDevice", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIBTClassicConnectionProviderSwigBase_0(SwigDirectorisConnectedToWelratraDevice);
    if (SwigDerivedClassHasMethod("isPlaying", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIBTClassicConnectionProviderSwigBase_1(SwigDirectorisPlaying);
    if (SwigDerivedClassHasMethod("getDeviceName", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIBTClassicConnectionProviderSwigBase_2(SwigDirectorgetDeviceName);
    if (SwigDerivedClassHasMethod("getDeviceUID", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIBTClassicConnectionProviderSwigBase_3(SwigDirectorgetDeviceUID);
    if (SwigDerivedClassHasMethod("getSourceDeviceName", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIBTClassicConnectionProviderSwigBase_4(SwigDirectorgetSourceDeviceName);
    if (SwigDerivedClassHasMethod("setCallback", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIBTClassicConnectionProviderSwigBase_5(SwigDirectorsetCallback);
    // The six delegates go to native code in fixed positional order, null entries included.
    sclibPINVOKE.SCIBTClassicConnectionProviderSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The exact parameter types select the overload. For setCallback this means one
    // SCIBTClassicConnectionCallback parameter.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when the most derived declaration sits in a class below this one. A match on
    // SCIBTClassicConnectionProvider counts as not overridden.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIBTClassicConnectionProviderSwigBase));
    return hasDerivedMethod;
  }

  private bool SwigDirectorisConnectedToWelratraDevice() {
    // This is a virtual call, so it reaches the subclass override.
    return isConnectedToWelratraDevice();
  }

  private bool SwigDirectorisPlaying() {
    return isPlaying();
  }

  /// <summary>
  /// The returned string is marshaled to native code as a null-terminated UTF-16 string.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetDeviceName() {
    return getDeviceName();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetDeviceUID() {
    return getDeviceUID();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetSourceDeviceName() {
    return getSourceDeviceName();
  }

  private void SwigDirectorsetCallback(IntPtr pCallback) {
    // A zero pointer becomes null. Any other pointer is wrapped in a new
    // SCIBTClassicConnectionCallback with cMemoryOwn true, making that wrapper the owner of the
    // native callback.
    setCallback((pCallback == IntPtr.Zero) ? null : new SCIBTClassicConnectionCallback(pCallback, true));
  }

  public delegate bool SwigDelegateSCIBTClassicConnectionProviderSwigBase_0();
  public delegate bool SwigDelegateSCIBTClassicConnectionProviderSwigBase_1();
  /// <summary>
  /// The delegate signatures carry the same LPWStr return marshaling as the director methods they
  /// wrap.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBTClassicConnectionProviderSwigBase_2();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBTClassicConnectionProviderSwigBase_3();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBTClassicConnectionProviderSwigBase_4();
  /// <summary>
  /// The callback crosses as a raw pointer, and SwigDirectorsetCallback converts it.
  /// </summary>
  public delegate void SwigDelegateSCIBTClassicConnectionProviderSwigBase_5(IntPtr pCallback);

  /// <summary>
  /// Storing the delegates in fields keeps them reachable for as long as this object is.
  /// </summary>
  private SwigDelegateSCIBTClassicConnectionProviderSwigBase_0 swigDelegate0;
  private SwigDelegateSCIBTClassicConnectionProviderSwigBase_1 swigDelegate1;
  private SwigDelegateSCIBTClassicConnectionProviderSwigBase_2 swigDelegate2;
  private SwigDelegateSCIBTClassicConnectionProviderSwigBase_3 swigDelegate3;
  private SwigDelegateSCIBTClassicConnectionProviderSwigBase_4 swigDelegate4;
  private SwigDelegateSCIBTClassicConnectionProviderSwigBase_5 swigDelegate5;

  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] {  };
  private static Type[] swigMethodTypes4 = new Type[] {  };
  /// <summary>
  /// Only setCallback takes a parameter, so only this list is non-empty. It must match that
  /// signature exactly for GetMethod to find it.
  /// </summary>
  private static Type[] swigMethodTypes5 = new Type[] { typeof(SCIBTClassicConnectionCallback) };
}

}
