/*
 * Lets managed code implement the music server that native code calls into. The public constructor
 * creates the native object, registers a weak handle to this wrapper, and then installs callbacks
 * only for the lookup methods a subclass overrides. When native code invokes one, the matching
 * SwigDirector method runs the managed override and returns the native pointer of its result.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;



public class SCIMusicServerSwigBase : SCIMusicServer {
  private HandleRef swigCPtr;

  internal SCIMusicServerSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIMusicServerSwigBase)) {
  }

  internal SCIMusicServerSwigBase(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMusicServerSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMusicServerSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	return swigCPtr.Handle;
  }

  ~SCIMusicServerSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIMusicServerSwigBase_object_connect")]
  private static extern void SCIMusicServerSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  private void SwigObjectConnect() {
    // The handle is weak, so native code holding it does not keep this wrapper alive.
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIMusicServerSwigBase_object_connect(SCIMusicServerSwigBase.getCPtr(this), (IntPtr) gch);
  }

  /// <summary>
  /// Only this constructor connects the native object. Wrappers made from an existing pointer
  /// through the internal constructors get no callbacks. The object connect runs before the
  /// callbacks are installed.
  /// </summary>
  public SCIMusicServerSwigBase() : this(sclibPINVOKE.new_SCIMusicServerSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("getTrackData", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIMusicServerSwigBase_0(SwigDirectorgetTrackData);
    if (SwigDerivedClassHasMethod("getImageData", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIMusicServerSwigBase_1(SwigDirectorgetImageData);
    if (SwigDerivedClassHasMethod("getTracksForPlaylistId", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIMusicServerSwigBase_2(SwigDirectorgetTracksForPlaylistId);
    // A method that was not overridden leaves its delegate null, and that null is passed on for
    // its slot.
    sclibPINVOKE.SCIMusicServerSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// Finds the most-derived method with this name and these exact parameter types, and counts it as
  /// overridden only if a subclass declares it. For example, if MyServer derives from this class
  /// and overrides getTrackData, DeclaringType is MyServer and the result is true; without the
  /// override it is SCIMusicServer, so IsSubclassOf gives false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIMusicServerSwigBase));
    return hasDerivedMethod;
  }

  public delegate IntPtr SwigDelegateSCIMusicServerSwigBase_0([MarshalAs(UnmanagedType.LPWStr)] string trackId);
  public delegate IntPtr SwigDelegateSCIMusicServerSwigBase_1([MarshalAs(UnmanagedType.LPWStr)] string trackId);
  public delegate IntPtr SwigDelegateSCIMusicServerSwigBase_2([MarshalAs(UnmanagedType.LPWStr)] string listId);
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(string) };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(string) };
  /// <summary>
  /// Held in fields so the delegates stay reachable while native code may call the function
  /// pointers made from them.
  /// </summary>
  private SwigDelegateSCIMusicServerSwigBase_0 swigDelegate0;
  private SwigDelegateSCIMusicServerSwigBase_1 swigDelegate1;
  private SwigDelegateSCIMusicServerSwigBase_2 swigDelegate2;

  private IntPtr SwigDirectorgetTrackData([MarshalAs(UnmanagedType.LPWStr)] string trackId) {
    // A null result from the override becomes a zero pointer through getCPtr.
    return SCIAudioData.getCPtr(getTrackData(trackId)).Handle;
  }

  private IntPtr SwigDirectorgetImageData([MarshalAs(UnmanagedType.LPWStr)] string trackId) {
    return SCIData.getCPtr(getImageData(trackId)).Handle;
  }

  private IntPtr SwigDirectorgetTracksForPlaylistId([MarshalAs(UnmanagedType.LPWStr)] string listId) {
    return SCIEnumerator.getCPtr(getTracksForPlaylistId(listId)).Handle;
  }

}

}
