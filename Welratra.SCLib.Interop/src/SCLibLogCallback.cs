/*
 * Wraps a native logging callback so that a managed subclass can receive debug messages from the
 * native library. Construction creates and registers the native object, then connects a director
 * delegate if LogDebugMessage is overridden. Managed calls go to the native implementation, which
 * may set a pending exception that is rethrown here. Dispose releases the native object
 * immediately and the finalizer defers it, and each does so at most once.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;

  public class SCLibLogCallback : global::Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

        internal SCLibLogCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibLogCallback))
        {
        }

        internal SCLibLogCallback(IntPtr cPtr, bool cMemoryOwn, global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cMemoryOwn) {
      global::Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SCLibLogCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr()
  {
      return swigCPtr.Handle;
  }
  public void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        swigCMemOwn = false;
        global::Welratra.SCLib.Interop.Utils.NativeObjectManager.CleanupObjectNow( swigCPtr.Handle );
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }
  ~SCLibLogCallback() {
    MarkObjectToBeFreed();
  }

  /// <summary>
  /// This runs from the finalizer. It only queues the native object with NativeObjectManager rather
  /// than deleting it, and it holds a lock on this wrapper while doing so.
  /// </summary>
  protected virtual void MarkObjectToBeFreed() {
    lock(this) 
    {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::Welratra.SCLib.Interop.Utils.NativeObjectManager.MarkObjectToBeFreed( swigCPtr.Handle );
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void LogDebugMessage(string pszModule, int level, string pszMessage) {
    sclibPINVOKE.SCLibLogCallback_LogDebugMessage(swigCPtr, pszModule, level, pszMessage);
    // Native code reports errors by setting a pending exception. Retrieving it here rethrows it as
    // a managed exception after the call returns.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public SCLibLogCallback() : this(sclibPINVOKE.new_SCLibLogCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // For example, a subclass overriding LogDebugMessage(string, int, string) gets a delegate. The
    // base class alone leaves swigDelegate0 null.
    if(SwigDerivedClassHasMethod("LogDebugMessage", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCLibLogCallback_0(SwigDirectorLogDebugMessage);
    sclibPINVOKE.SCLibLogCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCLibLogCallback));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native calls enter here. Both strings are marshalled as UTF-16, and the call dispatches
  /// virtually to the override.
  /// </summary>
  private void SwigDirectorLogDebugMessage([MarshalAs(UnmanagedType.LPWStr)] string pszModule, int level, [MarshalAs(UnmanagedType.LPWStr)] string pszMessage) {
    LogDebugMessage(pszModule, level, pszMessage);
  }

  /// <summary>
  /// Keeping the delegate in a field keeps it reachable while the wrapper lives.
  /// </summary>
  private SwigDelegateSCLibLogCallback_0 swigDelegate0;

  public delegate void SwigDelegateSCLibLogCallback_0([MarshalAs(UnmanagedType.LPWStr)] string pszModule, int level, [MarshalAs(UnmanagedType.LPWStr)] string pszMessage);

  /// <summary>
  /// This matches the exact parameter list, so reflection finds only this overload.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(string), typeof(int), typeof(string) };
}
}
