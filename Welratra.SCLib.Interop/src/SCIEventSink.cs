/*
 * Wraps a native event sink. dispatchEvent passes the sender's native pointer, taken through
 * SCIObj.getCPtr, together with an event id string. listenToEventType passes a type string and
 * returns the native answer. Both calls check for a pending exception raised during the native
 * call and rethrow it in managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIEventSink : SCIObj {
  private HandleRef swigCPtr;

  internal SCIEventSink(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIEventSink)) {
  }

  internal SCIEventSink(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIEventSink_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIEventSink obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIEventSink() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void dispatchEvent(SCIObj pSender, string sEventID) {
    // The sender travels only as a native pointer, so the sink never sees its managed wrapper.
    sclibPINVOKE.SCIEventSink_dispatchEvent(swigCPtr, SCIObj.getCPtr(pSender), sEventID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool listenToEventType(string arg0) {
    bool ret = sclibPINVOKE.SCIEventSink_listenToEventType(swigCPtr, arg0);
    // The result is read before the check, but it is only returned when no exception is pending.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
