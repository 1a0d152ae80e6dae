/*
 * Wraps a native UI-thread callback object with one parameterless method, callSCLibOnUIThread.
 * Managed code may subclass it: the public constructor creates an owned native object and, when
 * the subclass overrides the method, hands native code a delegate that invokes the override.
 * Disposal and finalization follow the same ownership rule, releasing the native object through
 * NativeObjectManager only while swigCMemOwn is set.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCLibCallUIThreadCallback : global::Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SCLibCallUIThreadCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibCallUIThreadCallback)) {}

  internal SCLibCallUIThreadCallback(IntPtr cPtr, bool cMemoryOwn, global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (cMemoryOwn) {
      global::Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(SCLibCallUIThreadCallback obj) {
    // A null wrapper maps to a zero handle so it can be passed to native calls as a null pointer.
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

  ~SCLibCallUIThreadCallback() {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed() {
    // Called from the finalizer, this hands the handle to NativeObjectManager.MarkObjectToBeFreed
    // rather than CleanupObjectNow. The lock on this instance guards the check-then-clear of the
    // handle and the ownership flag.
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

  public virtual void callSCLibOnUIThread() {
    sclibPINVOKE.SCLibCallUIThreadCallback_callSCLibOnUIThread(swigCPtr);
  }

  public SCLibCallUIThreadCallback() : this(sclibPINVOKE.new_SCLibCallUIThreadCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("callSCLibOnUIThread", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCLibCallUIThreadCallback_0(SwigDirectorcallSCLibOnUIThread);
    sclibPINVOKE.SCLibCallUIThreadCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetMethod looks for an instance method with exactly the parameter types in swigMethodTypes0.
    // When no subclass overrides it, DeclaringType is this class itself, which makes IsSubclassOf
    // false.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCLibCallUIThreadCallback));
    return hasDerivedMethod;
  }

  private void SwigDirectorcallSCLibOnUIThread() {
    callSCLibOnUIThread();
  }

  public delegate void SwigDelegateSCLibCallUIThreadCallback_0();

  /// <summary>
  /// Kept in a field so the delegate handed to native code stays reachable for as long as this
  /// wrapper lives.
  /// </summary>
  private SwigDelegateSCLibCallUIThreadCallback_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[] {};
}

}
