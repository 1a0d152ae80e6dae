/*
 * Wraps a native index-manager object so managed code can query and drive music indexing through
 * sclibPINVOKE calls. Each method passes swigCPtr, the handle to the native object, and returns
 * either a plain value or a new wrapper that owns the native pointer it was given. Event sinks are
 * attached and detached with subscribe and unsubscribe, and indexing work comes back as SCIOp
 * objects from the create methods. Native release goes through the destructor delegate handed to
 * the SCIObj base and is set off from the finalizer.
 */
#pragma warning disable 1591

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIIndexManager : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Binds delete_SCIIndexManager as the delegate the base uses to release the native object.
  /// </summary>
  internal SCIIndexManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIIndexManager)) {
  }
  /// <summary>
  /// The base receives the upcast pointer, while swigCPtr keeps the original pointer that every
  /// call in this class passes to native code.
  /// </summary>
  internal SCIIndexManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIIndexManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIIndexManager obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer for it.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  ~SCIIndexManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIIndexManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIIndexManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual bool isIndexingInProgress() {
    bool ret = sclibPINVOKE.SCIIndexManager_isIndexingInProgress(swigCPtr);
    return ret;
  }

  public virtual bool isIndexingScheduled() {
    bool ret = sclibPINVOKE.SCIIndexManager_isIndexingScheduled(swigCPtr);
    return ret;
  }

  public virtual string getErrorMessage() {
    string ret = sclibPINVOKE.SCIIndexManager_getErrorMessage(swigCPtr);
    return ret;
  }

  public virtual SCITime getIndexingTime() {
    IntPtr cPtr = sclibPINVOKE.SCIIndexManager_getIndexingTime(swigCPtr);
    SCITime ret = (cPtr == IntPtr.Zero) ? null : new SCITime(cPtr, true);
                  return ret;
  }

  public virtual SCIOp createUpdateMusicIndexOp(string sDisplayOption) {
    IntPtr cPtr = sclibPINVOKE.SCIIndexManager_createUpdateMusicIndexOp(swigCPtr, sDisplayOption);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
                  // The result is wrapped before this check, so if the native call recorded an
                  // exception, the new SCIOp is dropped and that exception is thrown instead.
                  if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOp createSetDailyIndexRefreshTimeOp(SCITime pIndexingTime) {
    IntPtr cPtr = sclibPINVOKE.SCIIndexManager_createSetDailyIndexRefreshTimeOp(swigCPtr, SCITime.getCPtr(pIndexingTime));
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual void setPreparingForIndexing() {
    sclibPINVOKE.SCIIndexManager_setPreparingForIndexing(swigCPtr);
  }
}

}
