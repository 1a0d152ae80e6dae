/*
 * Wraps a native about-text callback object so that native code can deliver the about string to
 * managed code. The public constructor creates the native object, gives it a weak GC handle to
 * this wrapper, and then passes it a delegate for updateGetAboutWelratraString only when the
 * runtime type overrides that method. Native calls arrive as a wide string through
 * SwigDirectorupdateGetAboutWelratraString, which forwards to the virtual method. The internal
 * constructors only wrap an existing pointer and connect nothing.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed base for the about-text callback that the native side can call back into. Subclasses
/// override updateGetAboutWelratraString, and only an override declared below this class gets a
/// director delegate wired.
/// </summary>
public class SCIGetAboutWelratraStringCBSwigBase : SCIGetAboutWelratraStringCB {
  /// <summary>
  /// Pointer typed as this class; the base is handed the upcast pointer instead, and getNativeCPtr
  /// returns this one.
  /// </summary>
  private HandleRef swigCPtr;
  private SwigDelegateSCIGetAboutWelratraStringCBSwigBase_0 swigDelegate0;

  internal SCIGetAboutWelratraStringCBSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIGetAboutWelratraStringCBSwigBase) {
  }

  /// <summary>
  /// cMemoryOwn and dtorDelegate pass to the base, which decides on freeing; the shorter overload
  /// supplies delete_SCIGetAboutWelratraStringCBSwigBase.
  /// </summary>
  internal SCIGetAboutWelratraStringCBSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIGetAboutWelratraStringCBSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIGetAboutWelratraStringCBSwigBase obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIGetAboutWelratraStringCBSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle lets native code reach this wrapper without keeping it alive; only the
    // handle's address crosses over.
    System.Runtime.InteropServices.GCHandle gch = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
    SCIGetAboutWelratraStringCBSwigBase_object_connect(getCPtr(this), System.Runtime.InteropServices.GCHandle.ToIntPtr(gch));
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIGetAboutWelratraStringCBSwigBase_object_connect")]
  private static extern void SCIGetAboutWelratraStringCBSwigBase_object_connect(global::System.Runtime.InteropServices.HandleRef nativeObj, global::System.IntPtr managedObj);

  /// <summary>
  /// Both connect steps pass swigCPtr, so they must run after the chained constructor has set it.
  /// </summary>
  public SCIGetAboutWelratraStringCBSwigBase() : this(sclibPINVOKE.new_SCIGetAboutWelratraStringCBSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// LPWStr marshals the text as a null-terminated UTF-16 string.
  /// </summary>
  public delegate void SwigDelegateSCIGetAboutWelratraStringCBSwigBase_0([MarshalAs(UnmanagedType.LPWStr)]string sAboutWelratra);

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("updateGetAboutWelratraString", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIGetAboutWelratraStringCBSwigBase_0(SwigDirectorupdateGetAboutWelratraString);
    // When there is no override, swigDelegate0 stays null and null is passed; otherwise the field
    // keeps the delegate reachable for as long as this wrapper lives.
    sclibPINVOKE.SCIGetAboutWelratraStringCBSwigBase_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetType() is the runtime type, so an override declared in a subclass is found with that
    // subclass as DeclaringType. For example, a class Foo that overrides
    // updateGetAboutWelratraString(string) gives DeclaringType Foo, and IsSubclassOf returns true.
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIGetAboutWelratraStringCBSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectorupdateGetAboutWelratraString([MarshalAs(UnmanagedType.LPWStr)]string sAboutWelratra) {
    updateGetAboutWelratraString(sAboutWelratra);
  }

  /// <summary>
  /// The exact parameter list of the one-string overload that is checked for an override.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{typeof(string) };
}

}
