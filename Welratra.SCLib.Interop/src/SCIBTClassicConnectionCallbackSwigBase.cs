/*
 * Lets managed subclasses implement the native connection callback. The public constructor creates
 * a native object and gives it a weak GCHandle to this instance. It then registers delegates only
 * for the callback methods a subclass overrides. Those delegates point at the SwigDirector
 * methods, which call the virtual methods and so reach the subclass overrides. Methods a subclass
 * does not override are registered as null delegates.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIBTClassicConnectionCallbackSwigBase : SCIBTClassicConnectionCallback {
  private HandleRef swigCPtr;

  /// <summary>
  /// Receives the native object and the GCHandle pointer built in SwigObjectConnect.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIBTClassicConnectionCallbackSwigBase_object_connect")]
  private static extern void SCIBTClassicConnectionCallbackSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  internal SCIBTClassicConnectionCallbackSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBTClassicConnectionCallbackSwigBase)) {
  }

  internal SCIBTClassicConnectionCallbackSwigBase(IntPtr cPtr, bool cMemoryOwn, SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBTClassicConnectionCallbackSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBTClassicConnectionCallbackSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBTClassicConnectionCallbackSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle lets native code locate this instance without keeping it alive against garbage
    // collection.
    GCHandle memoryHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIBTClassicConnectionCallbackSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(memoryHandle));
  }

  /// <summary>
  /// Order matters here. The chained internal constructor has already set swigCPtr before
  /// SwigObjectConnect and SwigDirectorConnect use it. cMemoryOwn is true, so this wrapper owns the
  /// native object it has just created.
  /// </summary>
  public SCIBTClassicConnectionCallbackSwigBase() : this(sclibPINVOKE.new_SCIBTClassicConnectionCallbackSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Each method is checked on its own. For example, a subclass overriding only connectedToDevice
    // sets swigDelegate0 and leaves swigDelegate1 through swigDelegate3 null.
    if (SwigDerivedClassHasMethod("connectedToDevice", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIBTClassicConnectionCallbackSwigBase_0(SwigDirectorconnectedToDevice);
    if (SwigDerivedClassHasMethod("deviceInfoChanged", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIBTClassicConnectionCallbackSwigBase_1(SwigDirectordeviceInfoChanged);
    if (SwigDerivedClassHasMethod("disconnectedFromDevice", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIBTClassicConnectionCallbackSwigBase_2(SwigDirectordisconnectedFromDevice);
    if (SwigDerivedClassHasMethod("isMobConnected", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIBTClassicConnectionCallbackSwigBase_3(SwigDirectorisMobConnected);
    // All four slots are passed in fixed order, null ones included, so the position of each
    // delegate must match the native side.
    sclibPINVOKE.SCIBTClassicConnectionCallbackSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // An empty type array selects the parameterless overload. GetMethod returns the most derived
    // declaration, so an override is found even in a deeper subclass.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when the method is declared in a class below this one. A match declared on
    // SCIBTClassicConnectionCallback counts as not overridden.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIBTClassicConnectionCallbackSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectorconnectedToDevice() {
    // This is a virtual call, so it lands in the subclass override that caused the delegate to be
    // registered.
    connectedToDevice();
  }

  private void SwigDirectordeviceInfoChanged() {
    deviceInfoChanged();
  }

  private void SwigDirectordisconnectedFromDevice() {
    disconnectedFromDevice();
  }

  private bool SwigDirectorisMobConnected() {
    // The subclass's bool result is returned to native code through swigDelegate3.
    return isMobConnected();
  }

  public delegate void SwigDelegateSCIBTClassicConnectionCallbackSwigBase_0();
  public delegate void SwigDelegateSCIBTClassicConnectionCallbackSwigBase_1();
  public delegate void SwigDelegateSCIBTClassicConnectionCallbackSwigBase_2();
  public delegate bool SwigDelegateSCIBTClassicConnectionCallbackSwigBase_3();

  /// <summary>
  /// Storing the delegates in fields keeps them reachable for as long as this object is, while
  /// native code holds them.
  /// </summary>
  private SwigDelegateSCIBTClassicConnectionCallbackSwigBase_0 swigDelegate0;
  private SwigDelegateSCIBTClassicConnectionCallbackSwigBase_1 swigDelegate1;
  private SwigDelegateSCIBTClassicConnectionCallbackSwigBase_2 swigDelegate2;
  private SwigDelegateSCIBTClassicConnectionCallbackSwigBase_3 swigDelegate3;

  /// <summary>
  /// Parameter type lists for the reflection lookups. All four callback methods take no arguments.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] {  };
}

}
