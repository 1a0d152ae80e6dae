/*
 * Wraps a native date and time manager. Read methods forward to the native object and convert the
 * results: integers are cast to the format and status enums, and non-zero pointers become new
 * wrappers created as owners of the native memory. Changes are not made by direct setters.
 * Instead, each create...Op method returns an SCIOp wrapping a native operation, or null when the
 * native side returns no pointer. Event sinks are registered and removed by passing their native
 * pointers.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIDateTimeManager : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and the default native delete entry point; swigCPtr keeps the
  /// unconverted pointer for this class's own calls.
  /// </summary>
  internal SCIDateTimeManager(IntPtr cPtr, bool cMemoryOwn) : base(sclibPINVOKE.SCIDateTimeManager_SWIGUpcast(cPtr), cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIDateTimeManager)) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal SCIDateTimeManager(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDateTimeManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDateTimeManager obj) {
    // Null maps to a zero pointer rather than an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  ~SCIDateTimeManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // A null sink is passed as a zero pointer via getCPtr.
    sclibPINVOKE.SCIDateTimeManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIDateTimeManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual SCTimeStatus getTimeStatus() {
    // The native integer is cast without a range check, so an unknown value becomes an unnamed
    // SCTimeStatus value.
    SCTimeStatus ret = (SCTimeStatus)sclibPINVOKE.SCIDateTimeManager_getTimeStatus(swigCPtr);
    return ret;
  }

  public virtual bool isTimeAvailable() {
    bool ret = sclibPINVOKE.SCIDateTimeManager_isTimeAvailable(swigCPtr);
    return ret;
  }

  public virtual SCISystemTime getCurrentLocalTime() {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_getCurrentLocalTime(swigCPtr);
    // The wrapper is created with cMemoryOwn true, marking the returned time as owned by the
    // caller's wrapper; a zero pointer yields null.
    SCISystemTime ret = (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSetCurrentLocalTimeOp(SCISystemTime pTime) {
    // A null time is sent as a zero pointer; the result is an owned operation wrapper, or null if
    // the native side created none.
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_createSetCurrentLocalTimeOp(swigCPtr, SCISystemTime.getCPtr(pTime));
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCTimeFormat getTimeFormat() {
    SCTimeFormat ret = (SCTimeFormat)sclibPINVOKE.SCIDateTimeManager_getTimeFormat(swigCPtr);
    return ret;
  }

  public virtual SCDateFormat getDateFormat() {
    SCDateFormat ret = (SCDateFormat)sclibPINVOKE.SCIDateTimeManager_getDateFormat(swigCPtr);
    return ret;
  }

  public virtual SCIOp createSetTimeFormatOp(SCTimeFormat timeFormat) {
    // The enum travels as its underlying int.
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_createSetTimeFormatOp(swigCPtr, (int)timeFormat);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSetDateFormatOp(SCDateFormat dateFormat) {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_createSetDateFormatOp(swigCPtr, (int)dateFormat);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual string getFormattedLocalTime() {
    string ret = sclibPINVOKE.SCIDateTimeManager_getFormattedLocalTime(swigCPtr);
    return ret;
  }

  public virtual string getFormattedTime(SCITime pTime) {
    string ret = sclibPINVOKE.SCIDateTimeManager_getFormattedTime(swigCPtr, SCITime.getCPtr(pTime));
    return ret;
  }

  public virtual string getFormattedLocalDate() {
    // The two overloads reach separate native entry points; this one takes no formatting flags.
    string ret = sclibPINVOKE.SCIDateTimeManager_getFormattedLocalDate__SWIG_0(swigCPtr);
    return ret;
  }

  public virtual string getFormattedLocalDate(bool bShort, bool bDOW) {
    // bShort and bDOW are forwarded unchanged to the native formatter.
    string ret = sclibPINVOKE.SCIDateTimeManager_getFormattedLocalDate__SWIG_1(swigCPtr, bShort, bDOW);
    return ret;
  }

  public virtual string getFormattedDate(SCISystemTime pSystemTime) {
    string ret = sclibPINVOKE.SCIDateTimeManager_getFormattedDate(swigCPtr, SCISystemTime.getCPtr(pSystemTime));
    return ret;
  }

  public virtual SCIEnumerator getTimeZones() {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_getTimeZones(swigCPtr);
    // Owned enumerator wrapper, or null when the native call returns a zero pointer.
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual int getTimeZoneIndex() {
    int ret = sclibPINVOKE.SCIDateTimeManager_getTimeZoneIndex(swigCPtr);
    return ret;
  }

  public virtual SCITimeZone getTimeZone() {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_getTimeZone(swigCPtr);
    SCITimeZone ret = (cPtr == IntPtr.Zero) ? null : new SCITimeZone(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSetTimeZoneOp(SCITimeZone pTimeZone) {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_createSetTimeZoneOp(swigCPtr, SCITimeZone.getCPtr(pTimeZone));
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSwitchToManualTimeOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_createSwitchToManualTimeOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSwitchToInternetTimeOp() {
    // Like the switch to manual time above, this takes no arguments and returns an owned SCIOp, or
    // null.
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_createSwitchToInternetTimeOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }
}

}
