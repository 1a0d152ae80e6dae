/*
 * Lets a managed subclass stand in for a native music-server browse delegate. The public
 * constructor creates the native object and registers a weak handle to this instance with it. It
 * then uses reflection to find which of six callback methods the runtime subclass overrides, and
 * hands native code one marshaling delegate per override. When native code invokes a callback, the
 * matching private wrapper calls the virtual method and converts its result to an int, a string or
 * a raw pointer.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIMusicServerBrowseDelegateSwigBase : SCIMusicServerBrowseDelegate {
  /// <summary>
  /// Raw pointer to the native object typed as this class; the base class is given the upcast
  /// pointer instead, so each level keeps a pointer of its own type.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Callback signatures handed to native code: strings cross as UTF-16 (LPWStr), and wrapped
  /// objects come back as raw pointers.
  /// </summary>
  public delegate int SwigDelegateSCIMusicServerBrowseDelegateSwigBase_0();
  public delegate IntPtr SwigDelegateSCIMusicServerBrowseDelegateSwigBase_1([MarshalAs(UnmanagedType.LPWStr)] string id);
  public delegate IntPtr SwigDelegateSCIMusicServerBrowseDelegateSwigBase_2([MarshalAs(UnmanagedType.LPWStr)] string id);
  public delegate IntPtr SwigDelegateSCIMusicServerBrowseDelegateSwigBase_3();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIMusicServerBrowseDelegateSwigBase_4([MarshalAs(UnmanagedType.LPWStr)] string trackId, int type);
  public delegate IntPtr SwigDelegateSCIMusicServerBrowseDelegateSwigBase_5();

  /// <summary>
  /// Held in fields so each delegate stays reachable while native code keeps its function pointer,
  /// since a collected delegate would leave that pointer dangling. A slot stays null when the
  /// subclass does not override the matching method.
  /// </summary>
  private SwigDelegateSCIMusicServerBrowseDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIMusicServerBrowseDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIMusicServerBrowseDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCIMusicServerBrowseDelegateSwigBase_3 swigDelegate3;
  private SwigDelegateSCIMusicServerBrowseDelegateSwigBase_4 swigDelegate4;
  private SwigDelegateSCIMusicServerBrowseDelegateSwigBase_5 swigDelegate5;
  
  /// <summary>
  /// Receives the weak handle created in SwigObjectConnect so native code can find this managed
  /// instance.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIMusicServerBrowseDelegateSwigBase_object_connect")]
  private static extern void SCIMusicServerBrowseDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  internal SCIMusicServerBrowseDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIMusicServerBrowseDelegateSwigBase) {
  }

  /// <summary>
  /// Both constructors set swigCPtr here, before SwigObjectConnect and SwigDirectorConnect read it
  /// through getCPtr.
  /// </summary>
  internal SCIMusicServerBrowseDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMusicServerBrowseDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMusicServerBrowseDelegateSwigBase obj) {
    // A null object yields a zero handle, so callers pass a null pointer to native code instead of
    // dereferencing null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  ~SCIMusicServerBrowseDelegateSwigBase() {
    MarkObjectToBeFreed();
  }
  
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect()
  {
    // The handle is weak, so the reference held on the native side does not keep this instance
    // alive; native code receives it as an IntPtr.
    GCHandle swigWeakGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIMusicServerBrowseDelegateSwigBase_object_connect(SCIMusicServerBrowseDelegateSwigBase.getCPtr(this), GCHandle.ToIntPtr(swigWeakGCHandle));
  }

  /// <summary>
  /// The chained constructor creates the native object with cMemoryOwn true and sets swigCPtr. The
  /// weak handle is then registered before the callbacks are connected.
  /// </summary>
  public SCIMusicServerBrowseDelegateSwigBase() : this(sclibPINVOKE.new_SCIMusicServerBrowseDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Each check passes an exact parameter list, so an overload with different parameters is not
  /// mistaken for an override.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("getAuthorization", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIMusicServerBrowseDelegateSwigBase_0(SwigDirectorgetAuthorization);
    if (SwigDerivedClassHasMethod("getLocalMusicItemInfoForId", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIMusicServerBrowseDelegateSwigBase_1(SwigDirectorgetLocalMusicItemInfoForId);
    if (SwigDerivedClassHasMethod("getLocalMediaCollectionForId", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIMusicServerBrowseDelegateSwigBase_2(SwigDirectorgetLocalMediaCollectionForId);
    if (SwigDerivedClassHasMethod("getRootItem", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIMusicServerBrowseDelegateSwigBase_3(SwigDirectorgetRootItem);
    if (SwigDerivedClassHasMethod("getObjectIdForAssociationType", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIMusicServerBrowseDelegateSwigBase_4(SwigDirectorgetObjectIdForAssociationType);
    if (SwigDerivedClassHasMethod("getLocalMusicSearchableDelegate", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIMusicServerBrowseDelegateSwigBase_5(SwigDirectorgetLocalMusicSearchableDelegate);
    // All six slots are passed on every call, including the null ones for methods that are not
    // overridden.
    sclibPINVOKE.SCIMusicServerBrowseDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5);
  }

  /// <summary>
  /// Returns true only when the declaration found for these exact parameter types belongs to a
  /// strict subclass. A method declared on this class or one of its ancestors gives false, because
  /// IsSubclassOf excludes the type itself.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    var methodInfo = this.GetType().GetMethod(methodName, 
                                              System.Reflection.BindingFlags.Public | 
                                              System.Reflection.BindingFlags.NonPublic |
                                              System.Reflection.BindingFlags.Instance, 
                                              null, 
                                              methodTypes, 
                                              null);
    var result = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIMusicServerBrowseDelegateSwigBase));
    return result;
  }

  /// <summary>
  /// The result is cast to int to match the native callback's return type.
  /// </summary>
  private int SwigDirectorgetAuthorization() {
    return (int)getAuthorization();
  }

  private IntPtr SwigDirectorgetLocalMusicItemInfoForId([MarshalAs(UnmanagedType.LPWStr)] string id) {
    // A null result from the override becomes IntPtr.Zero through getCPtr; the same holds for the
    // other pointer-returning wrappers.
    return SCILocalMusicBrowseItemInfo.getCPtr(getLocalMusicItemInfoForId(id)).Handle;
  }

  private IntPtr SwigDirectorgetLocalMediaCollectionForId([MarshalAs(UnmanagedType.LPWStr)] string id) {
    return SCILocalMediaCollection.getCPtr(getLocalMediaCollectionForId(id)).Handle;
  }

  private IntPtr SwigDirectorgetRootItem() {
    return SCILocalMusicBrowseItemInfo.getCPtr(getRootItem()).Handle;
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetObjectIdForAssociationType([MarshalAs(UnmanagedType.LPWStr)] string trackId, int type) {
    // The int is cast straight to AssociationType without a range check. A value such as 7
    // therefore arrives as (AssociationType)7 even if no member has that value.
    return getObjectIdForAssociationType(trackId, (SCIMusicServerBrowseDelegate.AssociationType)type);
  }
  
  private IntPtr SwigDirectorgetLocalMusicSearchableDelegate() {
    return SCILocalMusicSearchableDelegate.getCPtr(getLocalMusicSearchableDelegate()).Handle;
  }

  /// <summary>
  /// Parameter lists for the reflection lookups, indexed like the delegates. Static initializers
  /// run before any constructor, so the lists are ready when SwigDirectorConnect runs.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes3 = new Type[] {  };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(string), typeof(SCIMusicServerBrowseDelegate.AssociationType) };
  private static Type[] swigMethodTypes5 = new Type[] {  };
}

}
