/*
 * Lets managed subclasses supply track information to native code. The public constructor creates
 * an owned native object, gives it a weak handle back to this wrapper, and registers a callback
 * for each getter that the runtime subclass declares. When native code calls such a getter, the
 * delegate runs the matching private SwigDirector method, which calls the virtual getter and so
 * reaches the subclass override. A getter the subclass does not declare is registered as null.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCITrackInfoSwigBase : SCITrackInfo {
  private HandleRef swigCPtr;

  internal SCITrackInfoSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCITrackInfoSwigBase))
  {}


  /// <summary>
  /// This class keeps cPtr for its own native type and passes the upcast pointer down, so each
  /// level holds the pointer for its own type.
  /// </summary>
  internal SCITrackInfoSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITrackInfoSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
//  Interop methods

  internal static HandleRef getCPtr(SCITrackInfoSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
      return this.swigCPtr.Handle;
  }

  ~SCITrackInfoSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
      base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// A weak GCHandle lets native code find this wrapper without keeping it from being collected.
  /// </summary>
  private void SwigObjectConnect()
  {
    var handle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCITrackInfoSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(handle));
  }

  /// <summary>
  /// These are the callback signatures for the six getters, in the same order as the delegate
  /// fields. String results go back to native code as wide-character strings.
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

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCITrackInfoSwigBase_object_connect")]
  private static extern void SCITrackInfoSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

    //  Interop methods

  public SCITrackInfoSwigBase() : this(sclibPINVOKE.new_SCITrackInfoSwigBase(), true) {
    // Both connect steps run only after the chained constructor has set swigCPtr, because each
    // passes that handle to native code.
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// The delegates are held in fields so they stay reachable as long as this object does, which
  /// keeps the function pointers given to native code valid. A field stays null when the subclass
  /// does not declare that getter.
  /// </summary>
  private SwigDelegateSCITrackInfoSwigBase_0 swigDelegate0;
  private SwigDelegateSCITrackInfoSwigBase_1 swigDelegate1;
  private SwigDelegateSCITrackInfoSwigBase_2 swigDelegate2;
  private SwigDelegateSCITrackInfoSwigBase_3 swigDelegate3;
  private SwigDelegateSCITrackInfoSwigBase_4 swigDelegate4;
  private SwigDelegateSCITrackInfoSwigBase_5 swigDelegate5;

  private void SwigDirectorConnect() {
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
    // All six slots go in one call, in getter order, null ones included.
    sclibPINVOKE.SCITrackInfoSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5);
  }

  /// <summary>
  /// Looks up an instance method of any visibility with exactly these parameter types on the
  /// runtime type. It returns true only when the declaring class derives from this one. For
  /// example, a subclass that overrides getTitle gives true, while a subclass that inherits
  /// getTitle from SCITrackInfo gives false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCITrackInfoSwigBase));
    return hasDerivedMethod;
  }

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

  private uint SwigDirectorgetDuration() {
    return getDuration();
  }

  /// <summary>
  /// Empty arrays select the parameterless form of each getter in the lookup.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] {  };
  private static Type[] swigMethodTypes4 = new Type[] {  };
  private static Type[] swigMethodTypes5 = new Type[] {  };
}

}
