/*
 * Exposes a native alarm to managed code. Each getter and setter forwards to a native call through
 * swigCPtr. Object-valued getters wrap the returned pointer with ownership, so each call yields a
 * new managed wrapper that is responsible for its native object, or null for a zero pointer.
 * Setters that take objects pass their native handle, and a null argument is sent as a zero
 * handle.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIAlarm : SCIObj {
  internal SCIAlarm(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAlarm)) {
  }

  /// <summary>
  /// The upcast pointer goes to SCIObj with the destructor delegate, while swigCPtr keeps the
  /// pointer typed as an alarm.
  /// </summary>
  internal SCIAlarm(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAlarm_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAlarm obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle;  } 
  ~SCIAlarm() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private HandleRef swigCPtr;

  public virtual bool isValid() {
    bool ret = sclibPINVOKE.SCIAlarm_isValid(swigCPtr);
    return ret;
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // A null sink is sent as a zero handle by SCIEventSink.getCPtr.
    sclibPINVOKE.SCIAlarm_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIAlarm_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual SCIOpAlarmSave createSaveAlarmOp() {
    // The save operation comes back owned by the new wrapper, or as null for a zero pointer.
    IntPtr cPtr = sclibPINVOKE.SCIAlarm_createSaveAlarmOp(swigCPtr);
    SCIOpAlarmSave ret = (cPtr == IntPtr.Zero) ? null : new SCIOpAlarmSave(cPtr, true);
    return ret;
  }

  public virtual SCIActionContext createSaveAlarmAction() {
    // The same save is offered as an owned SCIActionContext, for use where an action object is
    // required.
    IntPtr cPtr = sclibPINVOKE.SCIAlarm_createSaveAlarmAction(swigCPtr);
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    return ret;
  }

  public virtual int getID() {
    int ret = sclibPINVOKE.SCIAlarm_getID(swigCPtr);
    return ret;
  }

  public virtual void setStartTime(SCITime pStartTime) {
    // A null time is sent to native code as a zero handle, not rejected here.
    sclibPINVOKE.SCIAlarm_setStartTime(swigCPtr, SCITime.getCPtr(pStartTime));
  }

  public virtual SCITime getStartTime() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarm_getStartTime(swigCPtr);
    // Every call creates a new owning wrapper, so two calls give two separate SCITime objects.
    SCITime ret = (cPtr == IntPtr.Zero) ? null : new SCITime(cPtr, true);
    return ret;
  }

  public virtual void setDuration(SCITime pDuration) {
    sclibPINVOKE.SCIAlarm_setDuration(swigCPtr, SCITime.getCPtr(pDuration));
  }

  public virtual SCITime getDuration() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarm_getDuration(swigCPtr);
    SCITime ret = (cPtr == IntPtr.Zero) ? null : new SCITime(cPtr, true);
    return ret;
  }

  /// <summary>
  /// A null recurrence is sent as a zero handle.
  /// </summary>
  public virtual void setRecurrence(SCIRecurrence pRecurrence) {
    sclibPINVOKE.SCIAlarm_setRecurrence(swigCPtr, SCIRecurrence.getCPtr(pRecurrence));
  }

  public virtual SCIRecurrence getRecurrence() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarm_getRecurrence(swigCPtr);
    // Returns a new owning wrapper on each call, or null.
    SCIRecurrence ret = (cPtr == IntPtr.Zero) ? null : new SCIRecurrence(cPtr, true);
    return ret;
  }

  public virtual void setEnabled(bool bEnabled) {
    sclibPINVOKE.SCIAlarm_setEnabled(swigCPtr, bEnabled);
  }

  public virtual bool getEnabled() {
    bool ret = sclibPINVOKE.SCIAlarm_getEnabled(swigCPtr);
    return ret;
  }

  public virtual void setDeviceID(string deviceID) {
    // The string is converted for native code, and any error the conversion or the call records is
    // rethrown on the next line.
    sclibPINVOKE.SCIAlarm_setDeviceID(swigCPtr, deviceID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getDeviceID() {
    string ret = sclibPINVOKE.SCIAlarm_getDeviceID(swigCPtr);
    return ret;
  }

  public virtual void setAlarmMusic(SCIAlarmMusic pAlarmMusic) {
    sclibPINVOKE.SCIAlarm_setAlarmMusic(swigCPtr, SCIAlarmMusic.getCPtr(pAlarmMusic));
  }

  public virtual SCIAlarmMusic getAlarmMusic() {
    // A new owning wrapper is returned on each call, or null when the native side gives no music.
    IntPtr cPtr = sclibPINVOKE.SCIAlarm_getAlarmMusic(swigCPtr);
    SCIAlarmMusic ret = (cPtr == IntPtr.Zero) ? null : new SCIAlarmMusic(cPtr, true);
    return ret;
  }

  public virtual string getMusicTitle() {
    string ret = sclibPINVOKE.SCIAlarm_getMusicTitle(swigCPtr);
    return ret;
  }

  public virtual string getSCUriForAlarmMusicBrowse() {
    string ret = sclibPINVOKE.SCIAlarm_getSCUriForAlarmMusicBrowse(swigCPtr);
    return ret;
  }

  public virtual string getRecurrenceText() {
    // The two overloads map to separate native entry points, one with no flag and one taking
    // bShort.
    string ret = sclibPINVOKE.SCIAlarm_getRecurrenceText__SWIG_0(swigCPtr);
    return ret;
  }

  public virtual string getRecurrenceText(bool bShort) {
    string ret = sclibPINVOKE.SCIAlarm_getRecurrenceText__SWIG_1(swigCPtr, bShort);
    return ret;
  }

  public virtual string getFormattedTime() {
    string ret = sclibPINVOKE.SCIAlarm_getFormattedTime(swigCPtr);
    return ret;
  }

  public virtual void setShuffleMode(bool bShuffle) {
    sclibPINVOKE.SCIAlarm_setShuffleMode(swigCPtr, bShuffle);
  }

  public virtual bool getShuffleMode() {
    bool ret = sclibPINVOKE.SCIAlarm_getShuffleMode(swigCPtr);
    return ret;
  }

  public virtual void setVolume(int iVolume) {
    // The volume is forwarded as given, with no range check on this side.
    sclibPINVOKE.SCIAlarm_setVolume(swigCPtr, iVolume);
  }

  public virtual int getVolume() {
    int ret = sclibPINVOKE.SCIAlarm_getVolume(swigCPtr);
    return ret;
  }

  public virtual void setIncludeLinkedZones(bool bIncludeLinkedZones) {
    sclibPINVOKE.SCIAlarm_setIncludeLinkedZones(swigCPtr, bIncludeLinkedZones);
  }

  public virtual bool getIncludeLinkedZones() {
    bool ret = sclibPINVOKE.SCIAlarm_getIncludeLinkedZones(swigCPtr);
    return ret;
  }

  public virtual SCIAlarm clone() {
    // The copy is wrapped with ownership, so it is freed independently of this alarm.
    IntPtr cPtr = sclibPINVOKE.SCIAlarm_clone(swigCPtr);
    SCIAlarm ret = (cPtr == IntPtr.Zero) ? null : new SCIAlarm(cPtr, true);
    return ret;
  }

}

}
