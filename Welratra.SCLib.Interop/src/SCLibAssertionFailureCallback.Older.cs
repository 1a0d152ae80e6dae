/*
 * Wraps a native assertion-failure callback object so managed code can both call it and subclass
 * it. The internal constructors adopt an existing native pointer. The public constructor creates a
 * new native object that it owns, then connects any override of assertionFailed so native calls
 * reach managed code. Ownership recorded in swigCMemOwn decides whether Dispose or the finalizer
 * releases the native object through NativeObjectManager, and each clears the handle so later
 * calls do nothing.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCLibAssertionFailureCallback : global::Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SCLibAssertionFailureCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibAssertionFailureCallback)) {}

  /// <summary>
  /// Only owning wrappers are registered, so a wrapper over a borrowed pointer never has its native
  /// object deleted through dtorDelegate.
  /// </summary>
  internal SCLibAssertionFailureCallback(IntPtr cPtr, bool cMemoryOwn, global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (cMemoryOwn) {
      global::Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(SCLibAssertionFailureCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  public void Dispose() {
    // Ownership is cleared before CleanupObjectNow and the handle is zeroed afterwards, so a
    // second Dispose or the later finalizer finds a zero handle and does nothing.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        swigCMemOwn = false;
        global::Welratra.SCLib.Interop.Utils.NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SCLibAssertionFailureCallback() {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed() {
    lock(this)
    {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          global::Welratra.SCLib.Interop.Utils.NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void assertionFailed(string sFileName, int lineNumber, string sAssertionText) {
    sclibPINVOKE.SCLibAssertionFailureCallback_assertionFailed(swigCPtr, sFileName, lineNumber, sAssertionText);
    // A failure raised while the native call ran is stored as pending and rethrown here as a
    // managed exception once control is back in managed code.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public SCLibAssertionFailureCallback() : this(sclibPINVOKE.new_SCLibAssertionFailureCallback(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Example: a subclass overriding assertionFailed makes the check true, so native calls are
  /// routed through SwigDirectorassertionFailed to the override. Without an override, swigDelegate0
  /// stays null and null is what is passed to native code.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("assertionFailed", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCLibAssertionFailureCallback_0(SwigDirectorassertionFailed);
    sclibPINVOKE.SCLibAssertionFailureCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCLibAssertionFailureCallback));
    return hasDerivedMethod;
  }

  private void SwigDirectorassertionFailed([MarshalAs(UnmanagedType.LPWStr)] string sFileName, int lineNumber, [MarshalAs(UnmanagedType.LPWStr)] string sAssertionText) {
    assertionFailed(sFileName, lineNumber, sAssertionText);
  }

  public delegate void SwigDelegateSCLibAssertionFailureCallback_0([MarshalAs(UnmanagedType.LPWStr)] string sFileName, int lineNumber, [MarshalAs(UnmanagedType.LPWStr)] string sAssertionText);

  private SwigDelegateSCLibAssertionFailureCallback_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[] { typeof(string), typeof(int), typeof(string) };
}

}
