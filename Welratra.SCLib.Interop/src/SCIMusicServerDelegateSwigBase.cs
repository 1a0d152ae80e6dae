/*
 * Lets a managed subclass act as a native music-server delegate. Construction creates the native
 * object and registers a weak handle to this instance. It then uses reflection to find which of
 * five callbacks the runtime subclass overrides, and passes one marshaling delegate per override
 * to native code. Native calls reach the private wrappers, which turn raw pointers into SCIData
 * wrappers, call the virtual methods and turn returned objects back into pointers.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIMusicServerDelegateSwigBase : SCIMusicServerDelegate {
  /// <summary>
  /// Pointer typed as this class, while the base classes hold the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  public delegate int SwigDelegateSCIMusicServerDelegateSwigBase_0([MarshalAs(UnmanagedType.LPWStr)] string trackId);
  public delegate void SwigDelegateSCIMusicServerDelegateSwigBase_1(IntPtr pData, [MarshalAs(UnmanagedType.LPWStr)] string trackId);
  public delegate void SwigDelegateSCIMusicServerDelegateSwigBase_2();
  public delegate void SwigDelegateSCIMusicServerDelegateSwigBase_3();
  public delegate IntPtr SwigDelegateSCIMusicServerDelegateSwigBase_4();

  /// <summary>
  /// The fields keep the delegates reachable for as long as native code may call through them. A
  /// slot stays null when its method is not overridden.
  /// </summary>
  private SwigDelegateSCIMusicServerDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIMusicServerDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIMusicServerDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCIMusicServerDelegateSwigBase_3 swigDelegate3;
  private SwigDelegateSCIMusicServerDelegateSwigBase_4 swigDelegate4;
  
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIMusicServerDelegateSwigBase_object_connect")]
  private static extern void SCIMusicServerDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  internal SCIMusicServerDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIMusicServerDelegateSwigBase) {
  }

  internal SCIMusicServerDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMusicServerDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMusicServerDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  ~SCIMusicServerDelegateSwigBase() {
    MarkObjectToBeFreed();
  }
  
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect()
  {
    // A weak handle lets native code reach this instance without preventing its collection.
    GCHandle swigWeakGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIMusicServerDelegateSwigBase_object_connect(SCIMusicServerDelegateSwigBase.getCPtr(this), GCHandle.ToIntPtr(swigWeakGCHandle));
  }

  /// <summary>
  /// Order matters here: the chained constructor sets swigCPtr before either connect step uses it.
  /// </summary>
  public SCIMusicServerDelegateSwigBase() : this(sclibPINVOKE.new_SCIMusicServerDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Lookups use exact parameter types; for example, fillImageBytes matches only with (SCIData,
    // string).
    if (SwigDerivedClassHasMethod("openFileDescriptor", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIMusicServerDelegateSwigBase_0(SwigDirectoropenFileDescriptor);
    if (SwigDerivedClassHasMethod("fillImageBytes", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIMusicServerDelegateSwigBase_1(SwigDirectorfillImageBytes);
    if (SwigDerivedClassHasMethod("onBeginStreaming", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIMusicServerDelegateSwigBase_2(SwigDirectoronBeginStreaming);
    if (SwigDerivedClassHasMethod("onEndStreaming", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIMusicServerDelegateSwigBase_3(SwigDirectoronEndStreaming);
    if (SwigDerivedClassHasMethod("getMusicServerBrowseDelegate", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIMusicServerDelegateSwigBase_4(SwigDirectorgetMusicServerBrowseDelegate);
    // Null slots are passed along with the set ones.
    sclibPINVOKE.SCIMusicServerDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    var methodInfo = this.GetType().GetMethod(methodName, 
                                              System.Reflection.BindingFlags.Public | 
                                              System.Reflection.BindingFlags.NonPublic |
                                              System.Reflection.BindingFlags.Instance, 
                                              null, 
                                              methodTypes, 
                                              null);
    // True only when the found declaration belongs to a strict subclass of this class, so a method
    // that is not overridden gives false.
    var result = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIMusicServerDelegateSwigBase));
    return result;
  }

  private int SwigDirectoropenFileDescriptor([MarshalAs(UnmanagedType.LPWStr)] string trackId) {
    return openFileDescriptor(trackId);
  }

  private void SwigDirectorfillImageBytes(IntPtr pData, [MarshalAs(UnmanagedType.LPWStr)] string trackId) {
    // A zero pointer becomes null. Otherwise a new SCIData wrapper with cMemoryOwn true is built
    // on each call.
    fillImageBytes((pData == IntPtr.Zero ? null : new SCIData(pData, true)), trackId);
  }

  private void SwigDirectoronBeginStreaming() {
    onBeginStreaming();
  }

  private void SwigDirectoronEndStreaming() {
    onEndStreaming();
  }

  private IntPtr SwigDirectorgetMusicServerBrowseDelegate() {
    // A null browse delegate returned by the override reaches native code as IntPtr.Zero.
    return SCIMusicServerBrowseDelegate.getCPtr(getMusicServerBrowseDelegate()).Handle;
  }

  /// <summary>
  /// Each index matches its delegate, from 0 for openFileDescriptor through 4 for
  /// getMusicServerBrowseDelegate.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(SCIData), typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] {  };
  private static Type[] swigMethodTypes4 = new Type[] {  };
}

}
