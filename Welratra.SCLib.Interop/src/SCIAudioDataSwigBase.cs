/*
 * Wraps a native audio-data object so that a managed subclass can supply its behaviour to native
 * code. The public constructor creates the native object and links it back to this instance by a
 * weak GC handle. It then registers a callback delegate for each reading method that a subclass
 * overrides. Native calls arrive at the private SwigDirector methods, which forward them to the
 * virtual methods.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIAudioDataSwigBase : SCIAudioData {
  /// <summary>
  /// Pointer to the native object in this class's own type; the base class holds the upcast form,
  /// which need not be the same address.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIAudioDataSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIAudioDataSwigBase) {}

  /// <summary>
  /// swigCPtr is set here, before the public constructor's body runs, so both connect calls there
  /// can pass it.
  /// </summary>
  internal SCIAudioDataSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAudioDataSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAudioDataSwigBase obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  [global::System.Runtime.InteropServices.DllImport("sclib-csharp", EntryPoint="CSharp_SCIAudioDataSwigBase_object_connect")]
  private static extern void SCIAudioDataSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  /// <summary>
  /// Returns this class's own pointer, not the upcast one given to the base.
  /// </summary>
  public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  ~SCIAudioDataSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Passes true so the wrapper owns the new native object and, through the base class, frees it.
  /// </summary>
  public SCIAudioDataSwigBase() : this(sclibPINVOKE.new_SCIAudioDataSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigObjectConnect() {
    // A weak handle lets native code find this object without keeping it alive.
    GCHandle objHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIAudioDataSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(objHandle));
  }
  /// <summary>
  /// Delegates for methods that are not overridden stay null and are passed to director_connect as
  /// null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("prepareForReading", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIAudioDataSwigBase_0(SwigDirectorprepareForReading);
    if (SwigDerivedClassHasMethod("endReading", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIAudioDataSwigBase_1(SwigDirectorendReading);
    if (SwigDerivedClassHasMethod("totalBytes", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIAudioDataSwigBase_2(SwigDirectortotalBytes);
    if (SwigDerivedClassHasMethod("getBytes", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIAudioDataSwigBase_3(SwigDirectorgetBytes);
    if (SwigDerivedClassHasMethod("getMimeType", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIAudioDataSwigBase_4(SwigDirectorgetMimeType);
    if (SwigDerivedClassHasMethod("getTimeSeekOffset", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIAudioDataSwigBase_5(SwigDirectorgetTimeSeekOffset);
    if (SwigDerivedClassHasMethod("getTotalTime", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIAudioDataSwigBase_6(SwigDirectorgetTotalTime);
    sclibPINVOKE.SCIAudioDataSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6);
  }

  /// <summary>
  /// GetMethod returns the most-derived public or non-public instance method with these parameter
  /// types. The result is true only when that method is declared in a subclass of
  /// SCIAudioDataSwigBase, so versions declared here or in SCIAudioData count as not overridden.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIAudioDataSwigBase));
    return hasDerivedMethod;
  }

  public delegate bool SwigDelegateSCIAudioDataSwigBase_0();
  public delegate void SwigDelegateSCIAudioDataSwigBase_1();
  public delegate uint SwigDelegateSCIAudioDataSwigBase_2();
  /// <summary>
  /// SizeParamIndex 2 takes the buffer's element count from cbBuffer, and In, Out copies the bytes
  /// the callee writes back to the native buffer.
  /// </summary>
  public delegate int SwigDelegateSCIAudioDataSwigBase_3(uint cbOffset, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pszBuffer, uint cbBuffer);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIAudioDataSwigBase_4();
  public delegate int SwigDelegateSCIAudioDataSwigBase_5(uint nTimeInSeconds);
  public delegate uint SwigDelegateSCIAudioDataSwigBase_6();

  /// <summary>
  /// Kept in fields so the delegates handed to native code stay reachable as long as this object
  /// is.
  /// </summary>
  private SwigDelegateSCIAudioDataSwigBase_0 swigDelegate0;
  private SwigDelegateSCIAudioDataSwigBase_1 swigDelegate1;
  private SwigDelegateSCIAudioDataSwigBase_2 swigDelegate2;
  private SwigDelegateSCIAudioDataSwigBase_3 swigDelegate3;
  private SwigDelegateSCIAudioDataSwigBase_4 swigDelegate4;
  private SwigDelegateSCIAudioDataSwigBase_5 swigDelegate5;
  private SwigDelegateSCIAudioDataSwigBase_6 swigDelegate6;

  /// <summary>
  /// Parameter lists matched by SwigDerivedClassHasMethod; an empty array selects the parameterless
  /// overload.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(uint), typeof(byte[]), typeof(uint) };
  private static Type[] swigMethodTypes4 = new Type[] {  };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(uint) };
  private static Type[] swigMethodTypes6 = new Type[] {  };
  /// <summary>
  /// Native callbacks land here and dispatch virtually, so they reach the subclass override.
  /// </summary>
  private bool SwigDirectorprepareForReading() {
    return prepareForReading();
  }

  private void SwigDirectorendReading() {
    endReading();
  }

  private uint SwigDirectortotalBytes() {
    return totalBytes();
  }

  private int SwigDirectorgetBytes(uint cbOffset, byte[] pszBuffer, uint cbBuffer) {
    return getBytes(cbOffset, pszBuffer, cbBuffer);
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetMimeType() {
    return getMimeType();
  }

  private int SwigDirectorgetTimeSeekOffset(uint nTimeInSeconds) {
    return getTimeSeekOffset(nTimeInSeconds);
  }

  private uint SwigDirectorgetTotalTime() {
    return getTotalTime();
  }

}

}
