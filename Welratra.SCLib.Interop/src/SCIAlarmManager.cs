/*
 * Wraps a native alarm manager that lists alarms, looks them up by ID, and creates new and
 * editable alarms. It also builds delete, monitor and snooze-wake actions and reports counts and
 * status flags. Each method hands the held pointer to a matching sclibPINVOKE call. A returned
 * object is put in a new owning wrapper, or null when the pointer is zero. Construction, pointer
 * lookup and finalization follow the same pattern as the other wrappers in this namespace, passing
 * lifetime to the SCIObj base through a destructor delegate.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIAlarmManager : SCIObj {
  /// <summary>
  /// Manager pointer kept as its own type; the base holds the pointer made by
  /// SCIAlarmManager_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIAlarmManager(IntPtr cPtr, bool cMemoryOwn) :
    this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAlarmManager)) {
  }

  internal SCIAlarmManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAlarmManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives a zero handle for null, so a missing manager can still be passed to native calls.
  /// </summary>
  internal static HandleRef getCPtr(SCIAlarmManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  // This will return the IntPtr to the native object.
  // It is used internally for UI flat functions and shouldn't be called by anyone in UI code.
  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  ~SCIAlarmManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIAlarmManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIAlarmManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual SCIEnumerator getAlarms() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_getAlarms(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  /// <summary>
  /// The count comes back unsigned, so it is never negative.
  /// </summary>
  public virtual uint getActiveAlarmCount() {
    return sclibPINVOKE.SCIAlarmManager_getActiveAlarmCount(swigCPtr);
  }

  public virtual bool hasAlarmWithOfflineStatus() {
    return sclibPINVOKE.SCIAlarmManager_hasAlarmWithOfflineStatus(swigCPtr);
  }

  public virtual bool hasAlarmWithWarningStatus() {
    return sclibPINVOKE.SCIAlarmManager_hasAlarmWithWarningStatus(swigCPtr);
  }

  public virtual string getButtonAccessibilityLabel() {
    return sclibPINVOKE.SCIAlarmManager_getButtonAccessibilityLabel(swigCPtr);
  }

  public virtual SCIAlarm lookupAlarm(int iAlarmID) {
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_lookupAlarm(swigCPtr, iAlarmID);
    // Null comes back only when the native call returns a zero pointer. Each call wraps the result
    // in a new owning SCIAlarm, so two lookups of the same ID give two distinct wrappers.
    return (cPtr == IntPtr.Zero) ? null : new SCIAlarm(cPtr, true);
  }

  public virtual SCIAlarm createNewAlarm() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_createNewAlarm(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIAlarm(cPtr, true);
  }

  public virtual SCIOp createDeleteAlarmOp(SCIAlarm pAlarmToDelete) {
    // The alarm to delete goes through SCIAlarm.getCPtr, so a null alarm reaches native code as a
    // zero pointer.
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_createDeleteAlarmOp(swigCPtr, SCIAlarm.getCPtr(pAlarmToDelete));
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  public virtual SCIActionContext createDeleteAlarmAction(SCIAlarm pAlarmToDelete) {
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_createDeleteAlarmAction(swigCPtr, SCIAlarm.getCPtr(pAlarmToDelete));
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }

  public virtual SCIAlarm getExistingEditableAlarm() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_getExistingEditableAlarm(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIAlarm(cPtr, true);
  }

  public virtual SCIAlarm getEditableAlarm(int id) {
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_getEditableAlarm(swigCPtr, id);
    return (cPtr == IntPtr.Zero) ? null : new SCIAlarm(cPtr, true);
  }

  public virtual void clearEditableAlarm() {
    sclibPINVOKE.SCIAlarmManager_clearEditableAlarm(swigCPtr);
  }

  public virtual void rescheduleAllAlarmTasks(bool bCurrentHouseholdOnly) {
    sclibPINVOKE.SCIAlarmManager_rescheduleAllAlarmTasks(swigCPtr, bCurrentHouseholdOnly);
  }

  public virtual SCIActionContext getScheduleAlarmMonitorAction(int iAlarmId) {
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_getScheduleAlarmMonitorAction(swigCPtr, iAlarmId);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }

  /// <summary>
  /// Both values are passed straight through as ints; nothing checks their range on the managed
  /// side.
  /// </summary>
  public virtual SCIActionContext getScheduleAlarmSnoozeWakeAction(int iAlarmId, int iSnoozeDuration) {
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_getScheduleAlarmSnoozeWakeAction(swigCPtr, iAlarmId, iSnoozeDuration);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }

  public virtual void presentRunningAlarmsInterface() {
    sclibPINVOKE.SCIAlarmManager_presentRunningAlarmsInterface(swigCPtr);
  }

  public virtual bool areAlarmsLoaded() {
    return sclibPINVOKE.SCIAlarmManager_areAlarmsLoaded(swigCPtr);
  }

  public virtual SCIBrowseDataSource getNewAlarmDataSource() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarmManager_getNewAlarmDataSource(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
  }

}

}
