/*
 * Wraps a native assertion-failure callback and lets a managed subclass receive its calls. The
 * public constructor creates a native object that this wrapper owns, then connects director
 * delegates. Reflection checks whether the runtime type overrides assertionFailed, and only then
 * builds a delegate that routes native calls back to that override. Ownership works as in the
 * other wrappers: the pointer is registered when owned, cleaned up at once by Dispose, or marked
 * for freeing by the finalizer.
 */
using global::System;
using global::System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCLibAssertionFailureCallback : global::Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SCLibAssertionFailureCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibAssertionFailureCallback)) {}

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

  public virtual IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  public void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        swigCMemOwn = false;
        global::Welratra.SCLib.Interop.Utils.NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SCLibAssertionFailureCallback()
  {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed()
  {
    lock(this) {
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
    // An exception recorded as pending during the native call is rethrown here, after the call has
    // returned.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The chained constructor stores swigCPtr first, and SwigDirectorConnect needs it before it can
  /// pass the handle to the native connect call.
  /// </summary>
  public SCLibAssertionFailureCallback() : this(sclibPINVOKE.new_SCLibAssertionFailureCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("assertionFailed", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCLibAssertionFailureCallback_0(SwigDirectorassertionFailed);
    // When assertionFailed is not overridden, swigDelegate0 is still null, and null is what gets
    // passed for it.
    sclibPINVOKE.SCLibAssertionFailureCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // GetMethod returns the most-derived override, so DeclaringType is a subclass only when one
    // overrides the method. For a plain instance, DeclaringType is SCLibAssertionFailureCallback
    // itself, and IsSubclassOf returns false for the type itself.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCLibAssertionFailureCallback));
    return hasDerivedMethod;
  }

  private void SwigDirectorassertionFailed(
      [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sFileName, 
      int lineNumber, 
      [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sAssertionText) {
    assertionFailed(sFileName, lineNumber, sAssertionText);
  }

  public delegate void SwigDelegateSCLibAssertionFailureCallback_0(
      [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sFileName, 
      int lineNumber, 
      [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string sAssertionText);
  /// <summary>
  /// Holding the delegate in a field keeps it alive as long as the wrapper, because the native side
  /// keeps only a function pointer to it.
  /// </summary>
  private SwigDelegateSCLibAssertionFailureCallback_0 swigDelegate0;

  /// <summary>
  /// The exact parameter types (string, int, string) select the assertionFailed overload to
  /// inspect.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{typeof(string), typeof(int), typeof(string)};
}

}
