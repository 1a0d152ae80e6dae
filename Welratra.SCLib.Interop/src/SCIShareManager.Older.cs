/*
 * Wraps a native share manager. Callers subscribe event sinks, list shares, test whether any
 * exist, get browse data sources and create operation objects that add or remove a share. Every
 * returned native pointer becomes a new wrapper that owns it, or null when zero. Only
 * createAddShareOp, which takes strings, checks for a pending native exception.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop
{
  public class SCIShareManager : SCIObj {
    private HandleRef swigCPtr;

    internal SCIShareManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIShareManager) {
    }

    internal SCIShareManager(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIShareManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCIShareManager obj) {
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
      SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
      return ret;
    }

    /// <summary>
    /// Asks native code directly, so callers need not build and walk the getShares enumerator to
    /// test for emptiness.
    /// </summary>
    public virtual bool hasShares() {
      bool ret = sclibPINVOKE.SCIShareManager_hasShares(swigCPtr);
      return ret;
    }

    public virtual SCIBrowseDataSource getShareDataSource() {
      IntPtr cPtr = sclibPINVOKE.SCIShareManager_getShareDataSource(swigCPtr);
      // getShareDataSource and getOtherShareDataSource each return a fresh owning
      // SCIBrowseDataSource from separate native calls.
      SCIBrowseDataSource ret = (cPtr == IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
      return ret;
    }

    public virtual SCIBrowseDataSource getOtherShareDataSource() {
      IntPtr cPtr = sclibPINVOKE.SCIShareManager_getOtherShareDataSource(swigCPtr);
      SCIBrowseDataSource ret = (cPtr == IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
      return ret;
    }

    public virtual SCIOp createAddShareOp(string path, string userName, string password) {
      IntPtr cPtr = sclibPINVOKE.SCIShareManager_createAddShareOp(swigCPtr, path, userName, password);
      SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
      // The three strings are sent together. A native exception left pending by the call is
      // rethrown instead of returning the operation.
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual SCIOp createRemoveShareOp(SCIShare share) {
      // A null share is sent as a zero handle through SCIShare.getCPtr instead of failing here.
      IntPtr cPtr = sclibPINVOKE.SCIShareManager_createRemoveShareOp(swigCPtr, SCIShare.getCPtr(share));
      SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
      return ret;
    }
  }
}
