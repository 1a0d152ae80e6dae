/*
 * Wraps a native date-and-time manager for managed callers. Each public method passes the stored
 * native handle to sclibPINVOKE and converts the result back into an enum cast from an int, a
 * string, or a new wrapper object. Changes to the time, the formats, the time zone and the time
 * source are not made here; the create...Op methods return them as SCIOp objects. Listeners
 * register an SCIEventSink through subscribe and remove it through unsubscribe. The SCIObj base
 * receives the upcast pointer and the destructor delegate at construction and handles lifetime.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIDateTimeManager : SCIObj {
  /// <summary>
  /// Pointer to the native object as this class's own calls expect it. The HandleRef also keeps
  /// this wrapper reachable for the length of each P/Invoke call, so the finalizer cannot run while
  /// native code is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Constructor for wrappers of exactly this type. It supplies delete_SCIDateTimeManager as the
  /// destructor, and cMemoryOwn says whether this wrapper is responsible for the native object at
  /// all.
  /// </summary>
  internal SCIDateTimeManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn,  new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIDateTimeManager)) {
  }

  /// <summary>
  /// The base class gets the pointer after SCIDateTimeManager_SWIGUpcast converts it to the base
  /// type, and that address can differ from the derived one. swigCPtr keeps the unconverted
  /// pointer, so swapping the two would hand native methods the wrong address.
  /// </summary>
  internal SCIDateTimeManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDateTimeManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used when a wrapper of this type is an argument to a native call. A null wrapper becomes a
  /// zero handle, so native code receives a null pointer and no managed exception is raised here.
  /// </summary>
  internal static HandleRef getCPtr(SCIDateTimeManager obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer does no native work itself. It hands off to MarkObjectToBeFreed, and release of
  /// the native object follows the ownership flag and destructor delegate given to the base.
  /// </summary>
  ~SCIDateTimeManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// A null sink is passed as a zero pointer, and unsubscribe needs the same sink object to undo
  /// the registration.
  /// </summary>
  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIDateTimeManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIDateTimeManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual SCTimeStatus getTimeStatus() {
    // Casting the native int to the enum never fails, so a value with no named member comes back
    // as an unnamed SCTimeStatus.
    SCTimeStatus ret = (SCTimeStatus)sclibPINVOKE.SCIDateTimeManager_getTimeStatus(swigCPtr);
    return ret;
  }

  public virtual bool isTimeAvailable() {
    bool ret = sclibPINVOKE.SCIDateTimeManager_isTimeAvailable(swigCPtr);
    return ret;
  }

  public virtual SCISystemTime getCurrentTime() {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_getCurrentTime(swigCPtr);
    // A zero pointer becomes null. Otherwise a new wrapper that owns the returned native object is
    // built, so each call yields a separate SCISystemTime object.
    SCISystemTime ret = (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
    return ret;
  }

  public virtual SCISystemTime getCurrentLocalTime() {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_getCurrentLocalTime(swigCPtr);
    SCISystemTime ret = (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The conversion happens on the native side. A null pUtcTime is sent as a zero pointer through
  /// SCISystemTime.getCPtr.
  /// </summary>
  public virtual SCISystemTime getTimeAsLocalTime(SCISystemTime pUtcTime) {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_getTimeAsLocalTime(swigCPtr, SCISystemTime.getCPtr(pUtcTime));
    SCISystemTime ret = (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Returns an operation object for the change instead of changing the time here, or null when the
  /// native side returns no operation.
  /// </summary>
  public virtual SCIOp createSetCurrentLocalTimeOp(SCISystemTime pTime) {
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
    // The enum travels as its underlying int, so the native side must number SCTimeFormat values
    // the same way; createSetDateFormatOp does the same with SCDateFormat.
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
    // This overload and the two-flag overload call separate native entry points, __SWIG_0 and
    // __SWIG_1. What this one formats is decided natively; it does not forward fixed flags to the
    // other overload.
    string ret = sclibPINVOKE.SCIDateTimeManager_getFormattedLocalDate__SWIG_0(swigCPtr);
    return ret;
  }

  public virtual string getFormattedLocalDate(bool bShort, bool bDOW) {
    string ret = sclibPINVOKE.SCIDateTimeManager_getFormattedLocalDate__SWIG_1(swigCPtr, bShort, bDOW);
    return ret;
  }

  public virtual string getFormattedDate(SCISystemTime pSystemTime) {
    string ret = sclibPINVOKE.SCIDateTimeManager_getFormattedDate(swigCPtr, SCISystemTime.getCPtr(pSystemTime));
    return ret;
  }

  public virtual SCIEnumerator getTimeZones() {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_getTimeZones(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual int getTimeZoneIndex() {
    // Comes back as a plain int from the native side. Nothing here checks it against the items
    // returned by getTimeZones.
    int ret = sclibPINVOKE.SCIDateTimeManager_getTimeZoneIndex(swigCPtr);
    return ret;
  }

  public virtual SCITimeZone getTimeZone() {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_getTimeZone(swigCPtr);
    SCITimeZone ret = (cPtr == IntPtr.Zero) ? null : new SCITimeZone(cPtr, true);
    return ret;
  }

  public virtual void showTimeNotSetMessage() {
    sclibPINVOKE.SCIDateTimeManager_showTimeNotSetMessage(swigCPtr);
  }

  public virtual SCIOp createSetTimeZoneOp(SCITimeZone pTimeZone) {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_createSetTimeZoneOp(swigCPtr, SCITimeZone.getCPtr(pTimeZone));
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  /// <summary>
  /// This method and createSwitchToInternetTimeOp each return a separate operation. The time source
  /// is switched through those operations; this class has no direct setter for it.
  /// </summary>
  public virtual SCIOp createSwitchToManualTimeOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_createSwitchToManualTimeOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSwitchToInternetTimeOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDateTimeManager_createSwitchToInternetTimeOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

}

}
