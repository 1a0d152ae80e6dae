/*
 * Wraps a native rating manager with three calls that take no arguments and return nothing:
 * update, counter reset and shutdown. Each hands only the held pointer to sclibPINVOKE. Lifetime
 * works as in the other wrappers here: the base gets the upcast pointer and a destructor delegate,
 * and the finalizer only marks the object for freeing.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIAppRatingManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCIAppRatingManager(IntPtr cPtr, bool cMemoryOwn) :
    this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAppRatingManager)) {
  }

  internal SCIAppRatingManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAppRatingManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAppRatingManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  // This will return the IntPtr to the native object.
  // It is used internally for UI flat functions and shouldn't be called by anyone in UI code.
  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  ~SCIAppRatingManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void updateRatingManager() {
    sclibPINVOKE.SCIAppRatingManager_updateRatingManager(swigCPtr);
  }

  public virtual void resetSNFCounter() {
    sclibPINVOKE.SCIAppRatingManager_resetSNFCounter(swigCPtr);
  }

  public virtual void shutdown() {
    // This wrapper keeps its pointer after the call, and nothing on the managed side blocks later
    // calls on it.
    sclibPINVOKE.SCIAppRatingManager_shutdown(swigCPtr);
  }

}

}
