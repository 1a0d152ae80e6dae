/*
 * Lets a C# subclass serve as the native searchable delegate. The public constructor creates the
 * native object, registers a weak handle back to this wrapper, then registers four callback slots.
 * A callback exists only for a method that a subclass declares, and the other slots are sent as
 * null. Each callback calls the virtual method and converts the result: strings go out as wide
 * strings, and the category list goes out as a raw native pointer.
 */
using System;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCILocalMusicSearchableDelegateSwigBase : SCILocalMusicSearchableDelegate {
  /// <summary>
  /// Pointer typed for this class; the base class holds the upcast pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Receives the GCHandle pointer to this wrapper; only SwigObjectConnect calls it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("sclib-csharp", EntryPoint="CSharp_SCILocalMusicSearchableDelegateSwigBase_object_connect")]
  private static extern void SCILocalMusicSearchableDelegateSwigBase_object_connect(global::System.Runtime.InteropServices.HandleRef nativeObj, global::System.IntPtr managedObj);

  /// <summary>
  /// Slot 0 returns a raw pointer rather than a wrapper object. The other slots marshal strings as
  /// LPWStr, including both search arguments of slot 3. The slot order must match the swigDelegate
  /// fields and the arguments of director_connect.
  /// </summary>
  public  delegate  global::System.IntPtr SwigDelegateSCILocalMusicSearchableDelegateSwigBase_0();
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public  delegate  string SwigDelegateSCILocalMusicSearchableDelegateSwigBase_1();
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public  delegate  string SwigDelegateSCILocalMusicSearchableDelegateSwigBase_2();
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public  delegate  string SwigDelegateSCILocalMusicSearchableDelegateSwigBase_3([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sSearchCategory, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sSearchTerm);

  internal SCILocalMusicSearchableDelegateSwigBase(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCILocalMusicSearchableDelegateSwigBase) {
  }

  /// <summary>
  /// SWIGUpcast converts the pointer for the base class, while swigCPtr keeps the original pointer.
  /// </summary>
  internal SCILocalMusicSearchableDelegateSwigBase(global::System.IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILocalMusicSearchableDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null object gives a HandleRef with IntPtr.Zero, which can still be passed to native calls.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCILocalMusicSearchableDelegateSwigBase obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public override global::System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCILocalMusicSearchableDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The handle is Weak, so native code holding it does not keep this wrapper from being collected.
  /// </summary>
  private void SwigObjectConnect() {
    global::System.Runtime.InteropServices.GCHandle swigGCHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(this, global::System.Runtime.InteropServices.GCHandleType.Weak);
    SCILocalMusicSearchableDelegateSwigBase_object_connect(getCPtr(this), global::System.Runtime.InteropServices.GCHandle.ToIntPtr(swigGCHandle));
  }

  /// <summary>
  /// The chained constructor must set swigCPtr first, because both connect calls pass it to native
  /// code.
  /// </summary>
  public SCILocalMusicSearchableDelegateSwigBase() : this(sclibPINVOKE.new_SCILocalMusicSearchableDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// These fields keep the callbacks reachable while this object lives, because native references
  /// do not keep a delegate alive.
  /// </summary>
  private SwigDelegateSCILocalMusicSearchableDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCILocalMusicSearchableDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCILocalMusicSearchableDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCILocalMusicSearchableDelegateSwigBase_3 swigDelegate3;

  /// <summary>
  /// Example: a subclass that overrides only objectIdForSearch gets a delegate in slot 3, and null
  /// is sent for slots 0 to 2.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("getCategoryIDs", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCILocalMusicSearchableDelegateSwigBase_0(SwigDirectorgetCategoryIDs);
    if (SwigDerivedClassHasMethod("getTitle", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCILocalMusicSearchableDelegateSwigBase_1(SwigDirectorgetTitle);
    if (SwigDerivedClassHasMethod("getLogoURI", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCILocalMusicSearchableDelegateSwigBase_2(SwigDirectorgetLogoURI);
    if (SwigDerivedClassHasMethod("objectIdForSearch", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCILocalMusicSearchableDelegateSwigBase_3(SwigDirectorobjectIdForSearch);

    sclibPINVOKE.SCILocalMusicSearchableDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  /// <summary>
  /// Returns true only when the method with these exact parameter types is declared in a class
  /// derived from this one.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCILocalMusicSearchableDelegateSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// A null result gives IntPtr.Zero through getCPtr; otherwise the result is the native pointer
  /// inside the returned wrapper.
  /// </summary>
  private global::System.IntPtr SwigDirectorgetCategoryIDs() {
    return SCIStringArray.getCPtr(getCategoryIDs()).Handle;
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  private string SwigDirectorgetTitle() {
    return getTitle();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  private string SwigDirectorgetLogoURI() {
    return getLogoURI();
  }

  /// <summary>
  /// Both arguments arrive as wide strings and are passed on unchanged.
  /// </summary>
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  private string SwigDirectorobjectIdForSearch([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sSearchCategory, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sSearchTerm) {
    return objectIdForSearch(sSearchCategory, sSearchTerm);
  }

  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] {  };
  /// <summary>
  /// Detects only the overload objectIdForSearch(string, string).
  /// </summary>
  private static global::System.Type[] swigMethodTypes3 = new global::System.Type[] { typeof(string), typeof(string) };
}

}
