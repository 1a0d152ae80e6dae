/*
 * Exposes a native alarm manager that lists, looks up, creates and deletes alarms, and takes
 * event-sink subscriptions. Every call forwards through swigCPtr. Each returned object is wrapped
 * with ownership, so callers get a new managed wrapper per call, or null when the native side
 * returns a zero pointer. Deletion is offered both as an SCIOp and as an SCIActionContext built
 * from the same alarm handle.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIAlarmManager : SCIObj {
  internal SCIAlarmManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAlarmManager)) {
  }

  /// <summary>
  /// The upcast pointer goes to SCIObj, and swigCPtr keeps the pointer typed as a manager.
  /// </summary>
  internal SCIAlarmManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAlarmManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAlarmManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle;  } 
  ~SCIAlarmManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private HandleRef swigCPtr;

  public virtual void subscribe(SCIEventSink pEventSink) {
    // A null sink becomes a zero handle via SCIEventSink.getCPtr.
    sclibPINVOKE.SCIAlarmManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIAlarmManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual SCIEnumerator getAlarms() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_getAlarms(swigCPtr);
    // The enumerator is owned by the returned wrapper; a zero pointer gives null.
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual SCIAlarm lookupAlarm(int iAlarmID) {
    // An unknown ID surfaces as null only if the native side returns a zero pointer, so callers
    // should check.
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_lookupAlarm(swigCPtr, iAlarmID);
    SCIAlarm ret = (cPtr == IntPtr.Zero) ? null : new SCIAlarm(cPtr, true);
    return ret;
  }

  public virtual SCIAlarm createNewAlarm() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_createNewAlarm(swigCPtr);
    SCIAlarm ret = (cPtr == IntPtr.Zero) ? null : new SCIAlarm(cPtr, true);
    return ret;
  }

  public virtual SCIOp createDeleteAlarmOp(SCIAlarm pAlarmToDelete) {
    // A null alarm is sent as a zero handle; the returned operation is owned by its wrapper.
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_createDeleteAlarmOp(swigCPtr, SCIAlarm.getCPtr(pAlarmToDelete));
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIActionContext createDeleteAlarmAction(SCIAlarm pAlarmToDelete) {
    // Same target as createDeleteAlarmOp, but the result is returned as an owned action context.
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_createDeleteAlarmAction(swigCPtr, SCIAlarm.getCPtr(pAlarmToDelete));
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    return ret;
  }

  public virtual SCIAlarm getEditableAlarm(int id) {
    // The returned alarm is wrapped with ownership like any other getter result.
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_getEditableAlarm(swigCPtr, id);
    SCIAlarm ret = (cPtr == IntPtr.Zero) ? null : new SCIAlarm(cPtr, true);
    return ret;
  }

  public virtual void clearEditableAlarm() {
    // Forwards directly to native code with no managed state to reset.
    sclibPINVOKE.SCIAlarmManager_clearEditableAlarm(swigCPtr);
  }

}

}
