/*
 * Wraps a native callback used to run library work on the UI thread, and lets a managed subclass
 * supply callSCLibOnUIThread. The public constructor creates a native object that this wrapper
 * owns, then connects a delegate for the override, if there is one, so native calls reach managed
 * code. The internal constructors instead wrap an existing pointer and register it only when they
 * own it.
 */
using global::System;
using global::System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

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
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// Dispose releases an owned pointer at once through CleanupObjectNow. A wrapper that does not
  /// own its pointer only forgets the handle and leaves the native object alone.
  /// </summary>
  public void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        swigCMemOwn = false;
        global::Welratra.SCLib.Interop.Utils.NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SCLibCallUIThreadCallback()
  {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed()
  {
    // Ownership is cleared before the hand-off, so after a Dispose the zeroed handle turns this
    // into a no-op instead of marking the pointer a second time.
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

  public virtual void callSCLibOnUIThread() {
    sclibPINVOKE.SCLibCallUIThreadCallback_callSCLibOnUIThread(swigCPtr);
  }

  public SCLibCallUIThreadCallback() : this(sclibPINVOKE.new_SCLibCallUIThreadCallback(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// The delegate is created only when the runtime type declares its own callSCLibOnUIThread;
  /// otherwise null is connected.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("callSCLibOnUIThread", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCLibCallUIThreadCallback_0(SwigDirectorcallSCLibOnUIThread);
    sclibPINVOKE.SCLibCallUIThreadCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCLibCallUIThreadCallback));
    return hasDerivedMethod;
  }

  private void SwigDirectorcallSCLibOnUIThread() {
    // Called from native code through swigDelegate0; virtual dispatch makes it reach the subclass
    // override.
    callSCLibOnUIThread();
  }

  public delegate void SwigDelegateSCLibCallUIThreadCallback_0();
  private SwigDelegateSCLibCallUIThreadCallback_0 swigDelegate0;

  /// <summary>
  /// An empty type array matches only the parameterless callSCLibOnUIThread overload.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{};
}

}
