/*
 * Lets a managed subclass act as the native stack-trace callback. The public constructor creates
 * the native object, registers a weak handle to this wrapper, and then registers a delegate. The
 * delegate is registered only when a subclass overrides stackTraceCaptured. The native side then
 * calls back through SwigDirectorstackTraceCaptured into that override.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCIStackTraceCaptureDelegateSwigBase : SCIStackTraceCaptureDelegate {
  private HandleRef swigCPtr;

  internal SCIStackTraceCaptureDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStackTraceCaptureDelegateSwigBase)) {
  }

  internal SCIStackTraceCaptureDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) 
      : base(sclibPINVOKE.SCIStackTraceCaptureDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIStackTraceCaptureDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIStackTraceCaptureDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIStackTraceCaptureDelegateSwigBase_object_connect")]
  private static extern void SCIStackTraceCaptureDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  private void SwigObjectConnect() {
    // The weak handle lets native code find this wrapper without keeping it alive for the garbage
    // collector.
    GCHandle managedObj = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIStackTraceCaptureDelegateSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(managedObj));
  }

  /// <summary>
  /// Order matters: the native object must exist before either connect call, since both pass its
  /// pointer.
  /// </summary>
  public SCIStackTraceCaptureDelegateSwigBase() : this(sclibPINVOKE.new_SCIStackTraceCaptureDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Example: a subclass MyCapture overriding stackTraceCaptured(string) makes the check true.
    // Without an override, the method's declaring type is SCIStackTraceCaptureDelegate, the check
    // is false, and a null delegate is registered.
    if (SwigDerivedClassHasMethod("stackTraceCaptured", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIStackTraceCaptureDelegateSwigBase_0(SwigDirectorstackTraceCaptured);
    sclibPINVOKE.SCIStackTraceCaptureDelegateSwigBase_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false for this class itself and for its bases, so only a declaration in a
    // further-derived class counts.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIStackTraceCaptureDelegateSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Strings from native code arrive as UTF-16 (LPWStr) and go to the virtual method, so the
  /// managed override runs.
  /// </summary>
  private void SwigDirectorstackTraceCaptured([MarshalAs(UnmanagedType.LPWStr)] string sStackTrace) {
    stackTraceCaptured(sStackTrace);
  }

  /// <summary>
  /// Holding the delegate in a field keeps it referenced for as long as this wrapper lives, while
  /// native code holds it.
  /// </summary>
  private SwigDelegateSCIStackTraceCaptureDelegateSwigBase_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[] { typeof(string) };
  public delegate void SwigDelegateSCIStackTraceCaptureDelegateSwigBase_0([MarshalAs(UnmanagedType.LPWStr)] string sStackTrace);
}

}
