/*
 * Wraps a native logging callback so log messages can be sent to native code or received in a
 * managed subclass. LogDebugMessage passes the module name, an integer level and the message to
 * native code, then rethrows any exception left pending by that call. The public constructor wires
 * in a subclass that overrides LogDebugMessage, and native code then calls it through
 * SwigDirectorLogDebugMessage with both strings marshaled as wide strings.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCLibLogCallback : global::Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SCLibLogCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibLogCallback)) {}

  /// <summary>
  /// The HandleRef keeps this wrapper reachable while its pointer is in use by a native call, so
  /// the finalizer cannot run in the middle of one.
  /// </summary>
  internal SCLibLogCallback(IntPtr cPtr, bool cMemoryOwn, global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (cMemoryOwn) {
      global::Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(SCLibLogCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr()
  {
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

  ~SCLibLogCallback() {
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

  public virtual void LogDebugMessage(string pszModule, int level, string pszMessage) {
    // level is passed through as given, with no range check.
    sclibPINVOKE.SCLibLogCallback_LogDebugMessage(swigCPtr, pszModule, level, pszMessage);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public SCLibLogCallback() : this(sclibPINVOKE.new_SCLibLogCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("LogDebugMessage", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCLibLogCallback_0(SwigDirectorLogDebugMessage);
    sclibPINVOKE.SCLibLogCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Example: for a subclass LoggerX overriding LogDebugMessage(string, int, string),
    // DeclaringType is LoggerX, a subclass of SCLibLogCallback, so the result is true. If the
    // override's parameter types differ from swigMethodTypes0, the base method is found instead
    // and the result is false.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCLibLogCallback));
    return hasDerivedMethod;
  }

  private void SwigDirectorLogDebugMessage([MarshalAs(UnmanagedType.LPWStr)] string pszModule, int level, [MarshalAs(UnmanagedType.LPWStr)] string pszMessage) {
    LogDebugMessage(pszModule, level, pszMessage);
  }

  public delegate void SwigDelegateSCLibLogCallback_0([MarshalAs(UnmanagedType.LPWStr)] string pszModule, int level, [MarshalAs(UnmanagedType.LPWStr)] string pszMessage);

  private SwigDelegateSCLibLogCallback_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[] { typeof(string), typeof(int), typeof(string) };
}

}
