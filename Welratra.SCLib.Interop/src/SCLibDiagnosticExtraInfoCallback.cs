/*
 * Wraps a native diagnostic-extra-info callback so managed code can supply its text. The public
 * constructor creates the native object, registers it with NativeObjectManager for destruction,
 * then connects a director delegate so that native calls reach a managed override. Dispose frees
 * the native object at once, while the finalizer only marks it for freeing, and each frees it at
 * most once.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;

  public class SCLibDiagnosticExtraInfoCallback : global::Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

        internal SCLibDiagnosticExtraInfoCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibDiagnosticExtraInfoCallback))
        {
        }

        internal SCLibDiagnosticExtraInfoCallback(IntPtr cPtr, bool cMemoryOwn, global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cMemoryOwn) {
      global::Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SCLibDiagnosticExtraInfoCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr()
  {
      return swigCPtr.Handle;
  }
  /// <summary>
  /// Clearing swigCMemOwn and the handle means a second Dispose or a later finalizer run sees a
  /// zero handle and releases nothing again.
  /// </summary>
  public void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        swigCMemOwn = false;
        global::Welratra.SCLib.Interop.Utils.NativeObjectManager.CleanupObjectNow( swigCPtr.Handle );
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }
  ~SCLibDiagnosticExtraInfoCallback() {
    MarkObjectToBeFreed();
  }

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

  public virtual string getDiagnosticExtraInfo() {
    return sclibPINVOKE.SCLibDiagnosticExtraInfoCallback_getDiagnosticExtraInfo(swigCPtr);
  }

  public SCLibDiagnosticExtraInfoCallback() : this(sclibPINVOKE.new_SCLibDiagnosticExtraInfoCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // The delegate is created only when a subclass overrides the method; otherwise swigDelegate0
    // stays null when it is passed to the native side.
    if(SwigDerivedClassHasMethod("getDiagnosticExtraInfo", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCLibDiagnosticExtraInfoCallback_0(SwigDirectorgetDiagnosticExtraInfo);
    sclibPINVOKE.SCLibDiagnosticExtraInfoCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    // IsSubclassOf is false for the type itself. With no override, DeclaringType is
    // SCLibDiagnosticExtraInfoCallback and the result is false; a subclass override makes it true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCLibDiagnosticExtraInfoCallback));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The returned string is marshalled to native code as a null-terminated UTF-16 string.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetDiagnosticExtraInfo() {
    return getDiagnosticExtraInfo();
  }

  /// <summary>
  /// Holding the delegate in a field keeps it reachable for as long as this wrapper lives.
  /// </summary>
  private SwigDelegateSCLibDiagnosticExtraInfoCallback_0 swigDelegate0;

  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCLibDiagnosticExtraInfoCallback_0();

  /// <summary>
  /// The empty array selects the parameterless getDiagnosticExtraInfo overload.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { };
}
}
