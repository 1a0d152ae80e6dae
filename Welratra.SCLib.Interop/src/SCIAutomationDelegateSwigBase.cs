/*
 * Lets managed subclasses implement the automation delegate callbacks. The public constructor
 * creates a native object, registers a weak GCHandle to this wrapper with it, then installs one
 * callback delegate for each overridden method. A callback runs through the private SwigDirector
 * methods into the virtual method, so the override executes. If a method is not overridden, its
 * delegate stays null and the native side receives null for that slot.
 */
namespace Welratra.SCLib.Interop {

    using System;
    using System.Runtime.InteropServices;

public class SCIAutomationDelegateSwigBase : SCIAutomationDelegate {
    private HandleRef swigCPtr;

    /// <summary>
    /// StdCall must match the convention the native side uses to call these pointers. A mismatch
    /// would corrupt the stack on each callback.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void SwigDelegateSCIAutomationDelegateSwigBase_0();

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void SwigDelegateSCIAutomationDelegateSwigBase_1();


    internal SCIAutomationDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIAutomationDelegateSwigBase ) ) {}

    internal SCIAutomationDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate ) : base( sclibPINVOKE.SCIAutomationDelegateSwigBase_SWIGUpcast( cPtr ), cMemoryOwn, dtorDelegate ) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr( SCIAutomationDelegateSwigBase obj ) {
      return  ( obj != null ) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
    }

    public override System.IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIAutomationDelegateSwigBase() {
       MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

  [System.Runtime.InteropServices.DllImport("sclib-csharp", EntryPoint="CSharp_SCIAutomationDelegateSwigBase_object_connect")]
  private static extern void SCIAutomationDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);


  private void SwigObjectConnect() {
    // The handle is Weak, so the native side can find this wrapper without keeping it from being
    // collected.
    System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
    SCIAutomationDelegateSwigBase_object_connect(  getCPtr( this ), System.Runtime.InteropServices.GCHandle.ToIntPtr(handle) );
  }

  /// <summary>
  /// The native object is created and owned first, so swigCPtr is set before either connect step
  /// passes it to native code.
  /// </summary>
  public SCIAutomationDelegateSwigBase() : this(sclibPINVOKE.new_SCIAutomationDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // initializeFlutterAutomation gets a callback only if a subclass overrides it.
    if (SwigDerivedClassHasMethod("initializeFlutterAutomation", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIAutomationDelegateSwigBase_0(SwigDirectorinitializeFlutterAutomation);
    if (SwigDerivedClassHasMethod("hhidUpdated", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIAutomationDelegateSwigBase_1(SwigDirectorhhidUpdated);
    // Both delegates are passed together, and either may be null when its method is not
    // overridden.
    sclibPINVOKE.SCIAutomationDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The empty Type arrays select the parameterless overloads. Because the search starts from the
    // runtime type, it returns the most derived override.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Example: class Foo overrides hhidUpdated, so DeclaringType is Foo, the result is true and a
    // callback is installed. Without the override, DeclaringType is SCIAutomationDelegate, which
    // is not a subclass of this class, so the result is false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIAutomationDelegateSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectorinitializeFlutterAutomation() { initializeFlutterAutomation(); }

  private void SwigDirectorhhidUpdated() { hhidUpdated(); }

  /// <summary>
  /// The delegates are kept in fields so they stay reachable while the native side holds function
  /// pointers made from them. A delegate that was only a local could be collected and leave those
  /// pointers invalid.
  /// </summary>
  private SwigDelegateSCIAutomationDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIAutomationDelegateSwigBase_1 swigDelegate1;

  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
}

}
