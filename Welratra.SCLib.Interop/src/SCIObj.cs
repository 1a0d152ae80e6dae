using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

/// <summary>
/// Wraps a native object pointer; when it owns the native memory, the destructor registered with
/// NativeObjectManager frees it.
/// </summary>
public class SCIObj : NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal SCIObj(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIObj)) {
  }

  /// <summary>
  /// Only an owning wrapper registers its pointer, so a borrowed pointer is never freed through
  /// this wrapper.
  /// </summary>
  internal SCIObj(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper alive for the duration of a native call that uses the pointer.
    swigCPtr = new HandleRef(this, cPtr);
    if (cMemoryOwn) {
      NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(SCIObj obj)
  {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

/*!
 * \brief Returns the swigCPtr object in this object.
 *
 * This method acts like a cast operator to IntPtr.
 * This is intentional to allow the wrapper to be
 * passed to native code correctly.
 *
 * \return The swigCPtr object referenced by this object.
 */
  public virtual IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  public void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // Ownership is cleared before cleanup so a later Dispose or finalizer does not free the
        // same pointer twice.
        swigCMemOwn = false;

        NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SCIObj() {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed() {
    // The finalizer may run on another thread than Dispose, so the ownership check and reset
    // happen under the lock.
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;

          // Freeing is only marked here, not done, because the finalizer thread runs it.
          NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual SCIObj queryInterface(string sIfcID) {
    IntPtr cPtr = sclibPINVOKE.SCIObj_queryInterface(swigCPtr, sIfcID);
    // A native error raised during the call is rethrown here as a managed exception.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    SCIObj ret = null;
    if (cPtr != IntPtr.Zero)
      ret = sclibPINVOKE.instantiateWrapperObjForCPtrOfType(cPtr, sIfcID);

    return ret;
  }

  /// <summary>
  /// Typed queryInterface: an interface's name is its wrapper class's name (see
  /// sclibPINVOKE.wrapperTypeForIfcName). A wrapper that already is a T is returned as it is.
  /// </summary>
  public T QueryInterface<T>() where T : SCIObj {
    T self = this as T;
    if (self != null)
      return self;
    return queryInterface(typeof(T).Name) as T;
  }

  public virtual SCIObj getRootObject() {
    IntPtr cPtr = sclibPINVOKE.SCIObj_getRootObject(swigCPtr);
    // The returned wrapper does not own the root object, so disposing it never frees native
    // memory.
    return (cPtr == IntPtr.Zero) ? null : new SCIObj(cPtr, false);
  }

}

}
