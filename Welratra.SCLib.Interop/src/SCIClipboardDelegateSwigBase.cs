/*
 * Lets a managed subclass supply the clipboard behaviour that native code calls back into. The
 * public constructor creates and owns a native object and registers a weak handle to this wrapper
 * with it. It then registers callbacks only for the methods the runtime type overrides. Native
 * calls arrive through the private thunks, which call the virtual methods and so reach the
 * subclass.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIClipboardDelegateSwigBase : Welratra.SCLib.Interop.SCIClipboardDelegate {
  private HandleRef swigCPtr;
  /// <summary>
  /// Held in fields so the delegates given to native code stay reachable as long as this wrapper
  /// does. A method that is not overridden leaves its field null, and null is what native code
  /// receives for it.
  /// </summary>
  private SwigDelegateSCIClipboardDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIClipboardDelegateSwigBase_1 swigDelegate1;

  internal SCIClipboardDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIClipboardDelegateSwigBase)) {
  }

  internal SCIClipboardDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIClipboardDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIClipboardDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIClipboardDelegateSwigBase () {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
	
  private void SwigObjectConnect() {
    // A weak handle lets native code find this wrapper without keeping it alive for the garbage
    // collector.
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIClipboardDelegateSwigBase_object_connect(SCIClipboardDelegateSwigBase.getCPtr(this), GCHandle.ToIntPtr(gch));
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIClipboardDelegateSwigBase_object_connect")]
  private static extern void SCIClipboardDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  public SCIClipboardDelegateSwigBase() : this(sclibPINVOKE.new_SCIClipboardDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("setClipboardData", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIClipboardDelegateSwigBase_0(SwigDirectorsetClipboardData);
    if (SwigDerivedClassHasMethod("getClipboardData", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIClipboardDelegateSwigBase_1(SwigDirectorgetClipboardData);
    sclibPINVOKE.SCIClipboardDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Example: for a plain SCIClipboardDelegateSwigBase, GetMethod finds setClipboardData declared
    // on SCIClipboardDelegate, which is not a subclass, so the result is false. A subclass that
    // overrides it is itself the declaring type, which gives true. IsSubclassOf is also false for
    // SCIClipboardDelegateSwigBase itself.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIClipboardDelegateSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// LPWStr marshals the string as a null-terminated UTF-16 pointer, both for the argument here and
  /// for the return value below.
  /// </summary>
  public delegate void SwigDelegateSCIClipboardDelegateSwigBase_0([MarshalAs(UnmanagedType.LPWStr)] string data);

  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIClipboardDelegateSwigBase_1();

  private void SwigDirectorsetClipboardData([MarshalAs(UnmanagedType.LPWStr)] string data) {
    setClipboardData(data);
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetClipboardData() {
    return getClipboardData();
  }
  
  /// <summary>
  /// Parameter-type lists that pick the exact overload GetMethod must find: one string parameter
  /// for setClipboardData and none for getClipboardData.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes1 = new Type[] {  };
}

}
