/*
 * Lets managed code implement a track-info object that native code calls back into. The public
 * constructor creates the native object and registers a weak handle to this wrapper. It then
 * connects delegates for each getter that a subclass overrides, so native calls to those getters
 * run the override through the SwigDirector methods. Wrappers made from an existing pointer
 * through the internal constructors skip both connection steps.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Welratra.SCLib.Interop.Utils;

public class SCITrackInfoSwigBase : SCITrackInfo {
  private HandleRef swigCPtr;
  /// <summary>
  /// These fields keep each callback reachable for as long as this wrapper lives, because native
  /// code holds function pointers made from them.
  /// </summary>
  private SwigDelegateSCITrackInfoSwigBase_0 swigDelegate0;
  private SwigDelegateSCITrackInfoSwigBase_1 swigDelegate1;
  private SwigDelegateSCITrackInfoSwigBase_2 swigDelegate2;
  private SwigDelegateSCITrackInfoSwigBase_3 swigDelegate3;
  private SwigDelegateSCITrackInfoSwigBase_4 swigDelegate4;
  private SwigDelegateSCITrackInfoSwigBase_5 swigDelegate5;

  /// <summary>
  /// Binds directly to the native library's connect entry point instead of going through
  /// sclibPINVOKE.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCITrackInfoSwigBase_object_connect")]
  private static extern void SCITrackInfoSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  internal SCITrackInfoSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCITrackInfoSwigBase)) {
  }

  internal SCITrackInfoSwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITrackInfoSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCITrackInfoSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCITrackInfoSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle lets native code find this wrapper without preventing it from being collected.
    GCHandle weakThisHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCITrackInfoSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(weakThisHandle));
  }

  /// <summary>
  /// Both connect steps run after the this(...) chain has set swigCPtr, because each passes that
  /// pointer to native code.
  /// </summary>
  public SCITrackInfoSwigBase() : this(sclibPINVOKE.new_SCITrackInfoSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Example: a subclass that overrides only getTitle gets swigDelegate3 set, while the other
    // five stay null and are passed to native code as null.
    if (SwigDerivedClassHasMethod("getId", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCITrackInfoSwigBase_0(SwigDirectorgetId);
    if (SwigDerivedClassHasMethod("getResUri", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCITrackInfoSwigBase_1(SwigDirectorgetResUri);
    if (SwigDerivedClassHasMethod("getArtist", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCITrackInfoSwigBase_2(SwigDirectorgetArtist);
    if (SwigDerivedClassHasMethod("getTitle", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCITrackInfoSwigBase_3(SwigDirectorgetTitle);
    if (SwigDerivedClassHasMethod("getAlbum", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCITrackInfoSwigBase_4(SwigDirectorgetAlbum);
    if (SwigDerivedClassHasMethod("getDuration", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCITrackInfoSwigBase_5(SwigDirectorgetDuration);
    sclibPINVOKE.SCITrackInfoSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The empty type array selects the parameterless overload, searching instance methods of any
    // visibility on the runtime type.
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false for SCITrackInfoSwigBase itself and for SCITrackInfo, where the
    // getters are declared, so only a method declared in a further subclass counts as overridden.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCITrackInfoSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Marshals the result as a null-terminated UTF-16 string; the virtual call dispatches to the
  /// subclass override.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetId() {
    return getId();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetResUri() {
    return getResUri();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetArtist() {
    return getArtist();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetTitle() {
    return getTitle();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetAlbum() {
    return getAlbum();
  }

  /// <summary>
  /// The uint result needs no marshaling attribute because it crosses the boundary as a plain
  /// value.
  /// </summary>
  private uint SwigDirectorgetDuration() {
    return getDuration();
  }

  /// <summary>
  /// These empty arrays match the six parameterless getters looked up in SwigDirectorConnect.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] {  };
  private static Type[] swigMethodTypes4 = new Type[] {  };
  private static Type[] swigMethodTypes5 = new Type[] {  };

  /// <summary>
  /// Each delegate type carries the same string marshaling as its SwigDirector method, so the
  /// signature native code sees matches.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCITrackInfoSwigBase_0();

  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCITrackInfoSwigBase_1();

  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCITrackInfoSwigBase_2();

  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCITrackInfoSwigBase_3();

  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCITrackInfoSwigBase_4();

  public delegate uint SwigDelegateSCITrackInfoSwigBase_5();
}

}
