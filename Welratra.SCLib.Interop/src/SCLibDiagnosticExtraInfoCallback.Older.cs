/*
 * Wraps a native callback that supplies extra diagnostic text and lets a managed subclass provide
 * that text. The public constructor creates an owned native object and, when
 * getDiagnosticExtraInfo is overridden, registers a delegate. Native requests for the text then
 * run the override and receive its string as a wide string. The native object is released through
 * NativeObjectManager only by the wrapper that owns it.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCLibDiagnosticExtraInfoCallback : global::Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SCLibDiagnosticExtraInfoCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibDiagnosticExtraInfoCallback)) {}

  internal SCLibDiagnosticExtraInfoCallback(IntPtr cPtr, bool cMemoryOwn, global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (cMemoryOwn) {
      global::Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(SCLibDiagnosticExtraInfoCallback obj) {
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

  ~SCLibDiagnosticExtraInfoCallback() {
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

  public virtual string getDiagnosticExtraInfo() {
    string ret = sclibPINVOKE.SCLibDiagnosticExtraInfoCallback_getDiagnosticExtraInfo(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native object is created and owned before SwigDirectorConnect runs, since connecting needs
  /// swigCPtr to already hold its handle.
  /// </summary>
  public SCLibDiagnosticExtraInfoCallback() : this(sclibPINVOKE.new_SCLibDiagnosticExtraInfoCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("getDiagnosticExtraInfo", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCLibDiagnosticExtraInfoCallback_0(SwigDirectorgetDiagnosticExtraInfo);
    sclibPINVOKE.SCLibDiagnosticExtraInfoCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCLibDiagnosticExtraInfoCallback));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The return value is marshaled as a null-terminated UTF-16 string, matching the delegate's
  /// return attribute, so native code receives a wide-character string.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetDiagnosticExtraInfo() {
    return getDiagnosticExtraInfo();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCLibDiagnosticExtraInfoCallback_0();

  private SwigDelegateSCLibDiagnosticExtraInfoCallback_0 swigDelegate0;

  /// <summary>
  /// Empty because the looked-up method takes no parameters. The reflection lookup matches
  /// signatures exactly, so this array must change with the method's parameters.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {};
}

}
