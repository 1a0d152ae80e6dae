/*
 * Wraps a native alarm so managed code can read and change its start time, duration, recurrence,
 * music, volume, snooze and zone settings. Each call hands the held native pointer to a matching
 * sclibPINVOKE entry point. Objects that come back from native code are put in new wrappers that
 * take ownership, and a zero pointer becomes null. Lifetime is passed to the SCIObj base through a
 * destructor delegate, and the finalizer only marks the object for freeing.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIAlarm : SCIObj {
  /// <summary>
  /// Native alarm pointer as this type, kept apart from the upcast pointer given to the base; the
  /// HandleRef keeps this wrapper reachable until each native call that uses it returns.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Supplies delete_SCIAlarm as the destructor delegate and passes cMemoryOwn on to the base with
  /// it.
  /// </summary>
  internal SCIAlarm(IntPtr cPtr, bool cMemoryOwn) :
    this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAlarm)) {
  }

  /// <summary>
  /// The base gets the pointer converted by SCIAlarm_SWIGUpcast, while swigCPtr keeps the
  /// unconverted one, so calls on this class and on the base each get the pointer form they were
  /// given.
  /// </summary>
  internal SCIAlarm(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAlarm_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native setters and subscribe calls get a null pointer
  /// instead of a NullReferenceException in managed code.
  /// </summary>
  internal static HandleRef getCPtr(SCIAlarm obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  // This will return the IntPtr to the native object.
  // It is used internally for UI flat functions and shouldn't be called by anyone in UI code.
  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer frees nothing itself; it only calls MarkObjectToBeFreed and leaves the release
  /// to the base.
  /// </summary>
  ~SCIAlarm() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isValid() {
    return sclibPINVOKE.SCIAlarm_isValid(swigCPtr);
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIAlarm_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIAlarm_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual SCIOpAlarmSave createSaveAlarmOp() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarm_createSaveAlarmOp(swigCPtr);
    // A zero pointer becomes null; otherwise each call builds a separate wrapper that hands
    // ownership of the returned pointer to the base.
    return (cPtr == IntPtr.Zero) ? null : new SCIOpAlarmSave(cPtr, true);
  }

  public virtual SCIActionContext createSaveAlarmAction() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarm_createSaveAlarmAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }

  public virtual int getID() {
    return sclibPINVOKE.SCIAlarm_getID(swigCPtr);
  }

  public virtual void setStartTime(SCITime pStartTime) {
    sclibPINVOKE.SCIAlarm_setStartTime(swigCPtr, SCITime.getCPtr(pStartTime));
  }

  public virtual SCITime getStartTime() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarm_getStartTime(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCITime(cPtr, true);
  }

  public virtual void setDuration(SCITime pDuration) {
    sclibPINVOKE.SCIAlarm_setDuration(swigCPtr, SCITime.getCPtr(pDuration));
  }

  public virtual SCITime getDuration() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarm_getDuration(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCITime(cPtr, true);
  }

  public virtual void setRecurrence(SCIRecurrence pRecurrence) {
    sclibPINVOKE.SCIAlarm_setRecurrence(swigCPtr, SCIRecurrence.getCPtr(pRecurrence));
  }

  public virtual SCIRecurrence getRecurrence() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarm_getRecurrence(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIRecurrence(cPtr, true);
  }

  public virtual void setEnabled(bool bEnabled) {
    sclibPINVOKE.SCIAlarm_setEnabled(swigCPtr, bEnabled);
  }

  public virtual bool getEnabled() {
    return sclibPINVOKE.SCIAlarm_getEnabled(swigCPtr);
  }

  public virtual void setDeviceID(string deviceID) {
    sclibPINVOKE.SCIAlarm_setDeviceID(swigCPtr, deviceID);
    // Unlike the other calls in this class, this one checks for an error recorded during the
    // native call and rethrows it as a managed exception as soon as the call returns.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getDeviceID() {
    return sclibPINVOKE.SCIAlarm_getDeviceID(swigCPtr);
  }

  public virtual void setAlarmMusic(SCIAlarmMusic pAlarmMusic) {
    sclibPINVOKE.SCIAlarm_setAlarmMusic(swigCPtr, SCIAlarmMusic.getCPtr(pAlarmMusic));
  }

  public virtual SCIAlarmMusic getAlarmMusic() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarm_getAlarmMusic(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIAlarmMusic(cPtr, true);
  }

  public virtual string getMusicTitle() {
    return sclibPINVOKE.SCIAlarm_getMusicTitle(swigCPtr);
  }

  public virtual bool isChime() {
    return sclibPINVOKE.SCIAlarm_isChime(swigCPtr);
  }

  public virtual string getSCUriForAlarmMusicBrowse() {
    return sclibPINVOKE.SCIAlarm_getSCUriForAlarmMusicBrowse(swigCPtr);
  }

  public virtual string getRecurrenceText() {
    return sclibPINVOKE.SCIAlarm_getRecurrenceText__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// The enum is passed as its int value, so RecurrenceNormal, RecurrenceShort and RecurrenceLong
  /// arrive as 0, 1 and 2; the parameterless overload calls a separate native entry point rather
  /// than passing a default.
  /// </summary>
  public virtual string getRecurrenceText(RecurrenceForm eForm) {
    return sclibPINVOKE.SCIAlarm_getRecurrenceText__SWIG_1(swigCPtr, (int)eForm);
  }

  public virtual string getFormattedTime() {
    return sclibPINVOKE.SCIAlarm_getFormattedTime(swigCPtr);
  }

  public virtual string getFormattedDuration() {
    return sclibPINVOKE.SCIAlarm_getFormattedDuration(swigCPtr);
  }

  public virtual void setShuffleMode(bool bShuffle) {
    sclibPINVOKE.SCIAlarm_setShuffleMode(swigCPtr, bShuffle);
  }

  public virtual bool getShuffleMode() {
    return sclibPINVOKE.SCIAlarm_getShuffleMode(swigCPtr);
  }

  public virtual bool getShuffleEnabled() {
    return sclibPINVOKE.SCIAlarm_getShuffleEnabled(swigCPtr);
  }

  public virtual void setVolume(int iVolume) {
    sclibPINVOKE.SCIAlarm_setVolume(swigCPtr, iVolume);
  }

  public virtual int getVolume() {
    return sclibPINVOKE.SCIAlarm_getVolume(swigCPtr);
  }

  public virtual void setIncludeLinkedZones(bool bIncludeLinkedZones) {
    sclibPINVOKE.SCIAlarm_setIncludeLinkedZones(swigCPtr, bIncludeLinkedZones);
  }

  public virtual bool getIncludeLinkedZones() {
    return sclibPINVOKE.SCIAlarm_getIncludeLinkedZones(swigCPtr);
  }

  public virtual SCIAlarm clone() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarm_clone(swigCPtr);
    // Whatever SCIAlarm_clone returns is wrapped as a separate owning SCIAlarm; a zero pointer
    // gives null.
    return (cPtr == IntPtr.Zero) ? null : new SCIAlarm(cPtr, true);
  }

  public virtual void setSnoozeEnabled(bool bEnabled) {
    sclibPINVOKE.SCIAlarm_setSnoozeEnabled(swigCPtr, bEnabled);
  }

  public virtual bool getSnoozeEnabled() {
    return sclibPINVOKE.SCIAlarm_getSnoozeEnabled(swigCPtr);
  }

  public virtual void setSnoozeDuration(int iDuration) {
    sclibPINVOKE.SCIAlarm_setSnoozeDuration(swigCPtr, iDuration);
  }

  public virtual int getSnoozeDuration() {
    return sclibPINVOKE.SCIAlarm_getSnoozeDuration(swigCPtr);
  }

  /// <summary>
  /// Values follow declaration order, 0 to 2, and go to native code as those integers, so
  /// reordering the members changes what native code receives.
  /// </summary>
  public enum RecurrenceForm {
    RecurrenceNormal,
    RecurrenceShort,
    RecurrenceLong
  }

}

}
