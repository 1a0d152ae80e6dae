/*
 * Wraps a native permissions delegate so that a managed subclass can override its three virtual
 * methods and native code calls back into them. The public constructor creates the native object
 * and then runs the director connect step. That step gives native code a delegate only for each
 * method a subclass overrides. Native calls land on the private trampolines, which wrap raw
 * pointers before calling the virtual method. Dispose frees an owned native object at once, while
 * the finalizer only marks it for later freeing.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIAndroidPermissionsDelegate : NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Each delegate stays null unless the matching method is overridden. Keeping them in fields
  /// keeps them reachable for as long as this wrapper lives, since native code calls through them.
  /// </summary>
  private SwigDelegateSCIAndroidPermissionsDelegate_0 swigDelegate0;
  private SwigDelegateSCIAndroidPermissionsDelegate_1 swigDelegate1;
  private SwigDelegateSCIAndroidPermissionsDelegate_2 swigDelegate2;

  internal SCIAndroidPermissionsDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIAndroidPermissionsDelegate) {
  }

  /// <summary>
  /// Only an owning wrapper registers the pointer with its destructor, so a borrowed pointer is
  /// never destroyed from here.
  /// </summary>
  internal SCIAndroidPermissionsDelegate(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cMemoryOwn) {
      NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(SCIAndroidPermissionsDelegate obj) {
    // A null wrapper becomes a zero pointer, which native code receives as null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   public virtual IntPtr getNativeCPtr() { 
     return swigCPtr.Handle; 
   }

  public void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      // The flag is cleared before cleanup and the handle is zeroed afterwards, so a second
      // Dispose, or a later finalizer run, does nothing.
      if (swigCMemOwn) {
        swigCMemOwn = false;
        NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SCIAndroidPermissionsDelegate() {
    // Defers the release to NativeObjectManager.MarkObjectToBeFreed instead of cleaning up
    // immediately.
    MarkObjectToBeFreed();
  }
  
  protected virtual void MarkObjectToBeFreed() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual bool tryRequestPermissionsSilently(SCIAndroidPermissionsRequestCallback callback) {
    bool ret = sclibPINVOKE.SCIAndroidPermissionsDelegate_tryRequestPermissionsSilently(swigCPtr, SCIAndroidPermissionsRequestCallback.getCPtr(callback));
    return ret;
  }

  public virtual bool permissionsRequestForSetupNeeded(bool forceRequest) {
    bool ret = sclibPINVOKE.SCIAndroidPermissionsDelegate_permissionsRequestForSetupNeeded(swigCPtr, forceRequest);
    return ret;
  }

  public virtual void requestPermissionsForSetup(SCIAndroidPermissionsRequestCallback callback) {
    sclibPINVOKE.SCIAndroidPermissionsDelegate_requestPermissionsForSetup(swigCPtr, SCIAndroidPermissionsRequestCallback.getCPtr(callback));
  }

  /// <summary>
  /// Creates and owns a new native object. The director is connected afterwards because that step
  /// needs swigCPtr already set.
  /// </summary>
  public SCIAndroidPermissionsDelegate() : this(sclibPINVOKE.new_SCIAndroidPermissionsDelegate(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("tryRequestPermissionsSilently", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIAndroidPermissionsDelegate_0(SwigDirectortryRequestPermissionsSilently);
    if (SwigDerivedClassHasMethod("permissionsRequestForSetupNeeded", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIAndroidPermissionsDelegate_1(SwigDirectorpermissionsRequestForSetupNeeded);
    if (SwigDerivedClassHasMethod("requestPermissionsForSetup", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIAndroidPermissionsDelegate_2(SwigDirectorrequestPermissionsForSetup);
    sclibPINVOKE.SCIAndroidPermissionsDelegate_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // GetMethod matches the exact parameter types. If the method is declared only here,
    // DeclaringType is this class, which is not a subclass of itself, so the result is false.
    // Example: a subclass overriding only permissionsRequestForSetupNeeded gets swigDelegate1 set,
    // while the other two stay null.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIAndroidPermissionsDelegate));
    return hasDerivedMethod;
  }

  private bool SwigDirectortryRequestPermissionsSilently(IntPtr callback) {
    // A zero pointer becomes null. Otherwise the new wrapper is created with ownership true, so it
    // registers the pointer for destruction.
    return tryRequestPermissionsSilently(callback == IntPtr.Zero ? null : new SCIAndroidPermissionsRequestCallback(callback, true));
  }

  private bool SwigDirectorpermissionsRequestForSetupNeeded(bool forceRequest) {
    return permissionsRequestForSetupNeeded(forceRequest);
  }

  private void SwigDirectorrequestPermissionsForSetup(IntPtr callback) {
    requestPermissionsForSetup(callback == IntPtr.Zero ? null : new SCIAndroidPermissionsRequestCallback(callback, true));
  }

  /// <summary>
  /// Parameter signatures that SwigDerivedClassHasMethod uses to pick the exact overload of each
  /// virtual method.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(SCIAndroidPermissionsRequestCallback) };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(bool) };
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(SCIAndroidPermissionsRequestCallback) };
  public delegate bool SwigDelegateSCIAndroidPermissionsDelegate_0(IntPtr callback);
  public delegate bool SwigDelegateSCIAndroidPermissionsDelegate_1(bool forceRequest);
  public delegate void SwigDelegateSCIAndroidPermissionsDelegate_2(IntPtr callback);
 
}

}
