/*
 * Wraps a native share manager so managed code can subscribe event sinks, enumerate shares and
 * build operations that add or remove a share. Every method passes the held native pointer to a
 * matching sclibPINVOKE entry point. Returned native objects come back in new wrappers that own
 * them, and a zero pointer becomes null. Only the string-taking createAddShareOp checks for an
 * exception left pending by the native side.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCIShareManager : SCIObj {
  /// <summary>
  /// Pointer to this class's own view of the native object; the base class receives the upcast
  /// pointer instead, and the two can differ.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIShareManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIShareManager)) {
  }

  internal SCIShareManager(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) 
      : base(sclibPINVOKE.SCIShareManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // HandleRef ties the pointer to this wrapper, so the wrapper stays reachable for the whole of
    // each native call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIShareManager obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of
    // managed code throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIShareManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIShareManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIShareManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual SCIEnumerator getShares() {
    IntPtr cPtr = sclibPINVOKE.SCIShareManager_getShares(swigCPtr);
    // The enumerator is created with ownership set, so releasing it releases the native
    // enumerator.
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual bool hasShares() {
    bool ret = sclibPINVOKE.SCIShareManager_hasShares(swigCPtr);
    return ret;
  }

  public virtual SCIBrowseDataSource getShareDataSource() {
    IntPtr cPtr = sclibPINVOKE.SCIShareManager_getShareDataSource(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
  }

  public virtual SCIOp createAddShareOp(string path, string userName, string password) {
    IntPtr cPtr = sclibPINVOKE.SCIShareManager_createAddShareOp(swigCPtr, path, userName, password);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    // The SCIOp wrapper is already built when this check runs, so a native error is thrown after
    // the returned pointer has been wrapped.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOp createRemoveShareOp(SCIShare share) {
    IntPtr cPtr = sclibPINVOKE.SCIShareManager_createRemoveShareOp(swigCPtr, SCIShare.getCPtr(share));
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

    public virtual SCIBrowseDataSource getOtherShareDataSource() {
      IntPtr cPtr = sclibPINVOKE.SCIShareManager_getOtherShareDataSource(swigCPtr);
      SCIBrowseDataSource ret = (cPtr == IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
      return ret;
    }

}

}
