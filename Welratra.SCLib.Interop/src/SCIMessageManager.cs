/*
 * Wraps a native message manager that looks up tips by id and registers or removes event sinks.
 * Each call is forwarded through sclibPINVOKE with the native pointer in swigCPtr. Construction,
 * ownership and release follow the same SCIObj pattern as the other wrappers here.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIMessageManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCIMessageManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIMessageManager) {
  }

  internal SCIMessageManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMessageManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMessageManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIMessageManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCITip getTip(uint nId) {
    IntPtr cPtr = sclibPINVOKE.SCIMessageManager_getTip(swigCPtr, nId);
    // A zero pointer becomes null; any other result gets a new owning SCITip wrapper, so two calls
    // with the same id give two distinct managed objects.
    SCITip ret = (cPtr == IntPtr.Zero) ? null : new SCITip(cPtr, true);
    return ret;
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // A null sink is sent as a zero pointer; this method stores no reference to the managed sink.
    sclibPINVOKE.SCIMessageManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIMessageManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
