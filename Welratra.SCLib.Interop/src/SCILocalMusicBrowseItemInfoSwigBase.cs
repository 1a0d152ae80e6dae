/*
 * Lets a C# subclass act as the native browse-item interface by sending native virtual calls back
 * into managed code. The public constructor creates the native object, then registers a weak
 * handle to this wrapper, then registers a table of sixteen callbacks with the native side. A
 * callback is created only for a method that a subclass declares; each other slot is sent as null.
 * Each callback calls the matching virtual method and converts the result for native code: strings
 * become wide strings and enums become ints. A native call to an overridden getter therefore ends
 * in the subclass's code.
 */
using System;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCILocalMusicBrowseItemInfoSwigBase : SCILocalMusicBrowseItemInfo {
  /// <summary>
  /// Pointer to the native object as this class's own type. It is held in a HandleRef so the
  /// wrapper stays reachable for the length of each native call. The base class holds the upcast
  /// pointer instead.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Native entry point that receives the GCHandle pointer to this wrapper. It is declared here
  /// rather than in sclibPINVOKE, and only SwigObjectConnect calls it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("sclib-csharp", EntryPoint="CSharp_SCILocalMusicBrowseItemInfoSwigBase_object_connect")]
  private static extern void SCILocalMusicBrowseItemInfoSwigBase_object_connect(global::System.Runtime.InteropServices.HandleRef nativeObj, global::System.IntPtr managedObj);

  /// <summary>
  /// Callback signatures handed to native code. They are numbered in the same order as the
  /// swigDelegate fields, the swigMethodTypes arrays and the arguments of director_connect. String
  /// results are marshaled as wide-character strings (LPWStr).
  /// </summary>
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public  delegate  string SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_0();
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public  delegate  string SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_1();
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public  delegate  string SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_2();
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public  delegate  string SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_3();
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public  delegate  string SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_4();
  /// <summary>
  /// The slots that do not return strings pass plain values. Slot 5 returns the duration as uint,
  /// slots 7 and 11 return enum values as int, slot 14 returns an int, and slot 15 takes the
  /// seconds value as uint.
  /// </summary>
  public  delegate  uint SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_5();
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public  delegate  string SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_6();
  public  delegate  int SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_7();
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public  delegate  string SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_8();
  public  delegate  bool SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_9();
  public  delegate  bool SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_10();
  public  delegate  int SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_11();
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public  delegate  string SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_12(int position);
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public  delegate  string SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_13();
  public  delegate  int SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_14();
  public  delegate  int SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_15(uint nTimeInSeconds);

  /// <summary>
  /// Wraps an existing native pointer and hands the native delete for this class, together with
  /// cMemoryOwn, on to the base.
  /// </summary>
  internal SCILocalMusicBrowseItemInfoSwigBase(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCILocalMusicBrowseItemInfoSwigBase) {
  }

  /// <summary>
  /// The base receives the pointer after SWIGUpcast converts it to the parent type, while swigCPtr
  /// keeps the original. With native multiple inheritance the two addresses can differ, so each
  /// class must use its own copy.
  /// </summary>
  internal SCILocalMusicBrowseItemInfoSwigBase(global::System.IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILocalMusicBrowseItemInfoSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// For a null object this returns an empty HandleRef (null wrapper, IntPtr.Zero), so callers can
  /// pass the result straight to native functions.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCILocalMusicBrowseItemInfoSwigBase obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns this class's own pointer, not the upcast pointer that the base holds.
  /// </summary>
  public override global::System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer passes the object to MarkObjectToBeFreed and does not call the native destructor
  /// directly.
  /// </summary>
  ~SCILocalMusicBrowseItemInfoSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Gives native code a handle back to this wrapper. The handle is Weak, so it does not keep the
  /// wrapper alive, and its target reads as null once the wrapper has been collected.
  /// </summary>
  private void SwigObjectConnect() {
    global::System.Runtime.InteropServices.GCHandle swigGCHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(this, global::System.Runtime.InteropServices.GCHandleType.Weak);
    SCILocalMusicBrowseItemInfoSwigBase_object_connect(getCPtr(this), global::System.Runtime.InteropServices.GCHandle.ToIntPtr(swigGCHandle));
  }

  /// <summary>
  /// The chained constructor creates a native object owned by this wrapper and sets swigCPtr. Both
  /// connect steps that follow depend on swigCPtr: first the back handle is registered, then the
  /// callbacks.
  /// </summary>
  public SCILocalMusicBrowseItemInfoSwigBase() : this(sclibPINVOKE.new_SCILocalMusicBrowseItemInfoSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// These fields keep each created callback referenced by this object. A function pointer held by
  /// native code does not keep the delegate alive, so without these fields the GC could collect a
  /// delegate that is still in use.
  /// </summary>
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_0 swigDelegate0;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_1 swigDelegate1;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_2 swigDelegate2;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_3 swigDelegate3;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_4 swigDelegate4;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_5 swigDelegate5;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_6 swigDelegate6;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_7 swigDelegate7;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_8 swigDelegate8;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_9 swigDelegate9;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_10 swigDelegate10;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_11 swigDelegate11;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_12 swigDelegate12;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_13 swigDelegate13;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_14 swigDelegate14;
  private SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_15 swigDelegate15;

  /// <summary>
  /// Builds the callback table. For each method, a delegate is created only when
  /// SwigDerivedClassHasMethod finds that method declared below this class; otherwise the field
  /// stays null and null is sent for that slot. Example: a subclass that overrides only getTitle
  /// sends a delegate in slot 3 and null in the other fifteen slots.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("getId", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_0(SwigDirectorgetId);
    if (SwigDerivedClassHasMethod("getResUri", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_1(SwigDirectorgetResUri);
    if (SwigDerivedClassHasMethod("getArtist", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_2(SwigDirectorgetArtist);
    if (SwigDerivedClassHasMethod("getTitle", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_3(SwigDirectorgetTitle);
    if (SwigDerivedClassHasMethod("getAlbum", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_4(SwigDirectorgetAlbum);
    if (SwigDerivedClassHasMethod("getDuration", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_5(SwigDirectorgetDuration);
    if (SwigDerivedClassHasMethod("getArtUri", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_6(SwigDirectorgetArtUri);
    if (SwigDerivedClassHasMethod("getArtType", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_7(SwigDirectorgetArtType);
    if (SwigDerivedClassHasMethod("getArtMimeType", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_8(SwigDirectorgetArtMimeType);
    if (SwigDerivedClassHasMethod("isPlayable", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_9(SwigDirectorisPlayable);
    if (SwigDerivedClassHasMethod("isContainer", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_10(SwigDirectorisContainer);
    if (SwigDerivedClassHasMethod("getItemType", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_11(SwigDirectorgetItemType);
    if (SwigDerivedClassHasMethod("getDisplayString", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_12(SwigDirectorgetDisplayString);
    if (SwigDerivedClassHasMethod("getMimeType", swigMethodTypes13))
      swigDelegate13 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_13(SwigDirectorgetMimeType);
    if (SwigDerivedClassHasMethod("getTrackNumber", swigMethodTypes14))
      swigDelegate14 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_14(SwigDirectorgetTrackNumber);
    if (SwigDerivedClassHasMethod("getByteOffsetForTime", swigMethodTypes15))
      swigDelegate15 = new SwigDelegateSCILocalMusicBrowseItemInfoSwigBase_15(SwigDirectorgetByteOffsetForTime);

    // All sixteen slots are passed by position, so their order must match the parameter order of
    // the native director_connect.
    sclibPINVOKE.SCILocalMusicBrowseItemInfoSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13, swigDelegate14, swigDelegate15);
  }

  /// <summary>
  /// Looks up the method on the runtime type by name and exact parameter types, public or
  /// non-public, then reports whether its declaring type is a strict subclass of this class. For a
  /// plain instance of this class, or a subclass that does not override the method, the method is
  /// declared on this class or an ancestor, so the result is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCILocalMusicBrowseItemInfoSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Each callback only calls the virtual method, which dispatches to the subclass override. The
  /// callback then returns the result in the form native code expects.
  /// </summary>
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  private string SwigDirectorgetId() {
    return getId();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  private string SwigDirectorgetResUri() {
    return getResUri();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  private string SwigDirectorgetArtist() {
    return getArtist();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  private string SwigDirectorgetTitle() {
    return getTitle();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  private string SwigDirectorgetAlbum() {
    return getAlbum();
  }

  private uint SwigDirectorgetDuration() {
    return getDuration();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  private string SwigDirectorgetArtUri() {
    return getArtUri();
  }

  /// <summary>
  /// Enum results are cast to int, so native code receives the underlying value of the enum member.
  /// </summary>
  private int SwigDirectorgetArtType() {
    return (int)getArtType();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  private string SwigDirectorgetArtMimeType() {
    return getArtMimeType();
  }

  private bool SwigDirectorisPlayable() {
    return isPlayable();
  }

  private bool SwigDirectorisContainer() {
    return isContainer();
  }

  private int SwigDirectorgetItemType() {
    return (int)getItemType();
  }

  /// <summary>
  /// The reverse conversion turns the native int into a DisplayStringId by a cast with no range
  /// check. For example, 2 arrives as (DisplayStringId)2 even if no member has that value.
  /// </summary>
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  private string SwigDirectorgetDisplayString(int position) {
    return getDisplayString((SCILocalMusicBrowseItemInfo.DisplayStringId)position);
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  private string SwigDirectorgetMimeType() {
    return getMimeType();
  }

  private int SwigDirectorgetTrackNumber() {
    return getTrackNumber();
  }

  /// <summary>
  /// The uint seconds value is passed through unchanged, and the override's int result is returned
  /// as it is.
  /// </summary>
  private int SwigDirectorgetByteOffsetForTime(uint nTimeInSeconds) {
    return getByteOffsetForTime(nTimeInSeconds);
  }

  /// <summary>
  /// Parameter type lists for the reflection lookup, one per slot. An empty list selects the
  /// parameterless overload.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes3 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes4 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes5 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes6 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes7 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes8 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes9 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes10 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes11 = new global::System.Type[] {  };
  /// <summary>
  /// To be detected, the override must take DisplayStringId; an overload that takes int would not
  /// match.
  /// </summary>
  private static global::System.Type[] swigMethodTypes12 = new global::System.Type[] { typeof(SCILocalMusicBrowseItemInfo.DisplayStringId) };
  private static global::System.Type[] swigMethodTypes13 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes14 = new global::System.Type[] {  };
  /// <summary>
  /// Matches only the overload getByteOffsetForTime(uint).
  /// </summary>
  private static global::System.Type[] swigMethodTypes15 = new global::System.Type[] { typeof(uint) };
}

}
