/*
 * Wraps a native callback that returns the diagnostic console log as a string, and lets a managed
 * subclass provide that log. The public constructor creates a native object that this wrapper
 * owns, and connects a delegate when getDiagnosticConsoleLog is overridden. The internal
 * constructors wrap an existing pointer and register it only when they own it. Release goes
 * through NativeObjectManager, either immediately from Dispose or deferred from the finalizer.
 */
using global::System;
using global::System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCLibDiagnosticConsoleLogCallback : global::Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SCLibDiagnosticConsoleLogCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibDiagnosticConsoleLogCallback)) {}

  internal SCLibDiagnosticConsoleLogCallback(IntPtr cPtr, bool cMemoryOwn, global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cMemoryOwn) {
      global::Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(SCLibDiagnosticConsoleLogCallback obj) {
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

  ~SCLibDiagnosticConsoleLogCallback()
  {
    // The finalizer only marks the pointer for freeing; Dispose is the path that cleans up
    // immediately.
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

  public virtual string getDiagnosticConsoleLog() {
    return sclibPINVOKE.SCLibDiagnosticConsoleLogCallback_getDiagnosticConsoleLog(swigCPtr);
  }

  public SCLibDiagnosticConsoleLogCallback() : this(sclibPINVOKE.new_SCLibDiagnosticConsoleLogCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // swigDelegate0 stays null unless the runtime type declares its own getDiagnosticConsoleLog,
    // and that null is what the connect call receives.
    if (SwigDerivedClassHasMethod("getDiagnosticConsoleLog", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCLibDiagnosticConsoleLogCallback_0(SwigDirectorgetDiagnosticConsoleLog);
    sclibPINVOKE.SCLibDiagnosticConsoleLogCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCLibDiagnosticConsoleLogCallback));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The return attribute marshals the override's string to native code as a UTF-16 wide string; a
  /// null string arrives as a null pointer.
  /// </summary>
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  private string SwigDirectorgetDiagnosticConsoleLog() {
    return getDiagnosticConsoleLog();
  }

  /// <summary>
  /// The delegate carries the same return attribute, so native code sees the marshalling declared
  /// on SwigDirectorgetDiagnosticConsoleLog.
  /// </summary>
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCLibDiagnosticConsoleLogCallback_0();
  /// <summary>
  /// Kept in a field so the delegate passed to native code is not collected while the wrapper is
  /// alive.
  /// </summary>
  private SwigDelegateSCLibDiagnosticConsoleLogCallback_0 swigDelegate0;

  /// <summary>
  /// An empty type array selects the parameterless getDiagnosticConsoleLog.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{};
}

}
