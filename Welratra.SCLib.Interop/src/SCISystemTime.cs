/*
 * Wraps a native date-time value whose year, month, day of week, day, hour, minute, second and
 * millisecond are each read and written through separate P/Invoke calls on swigCPtr. An instance
 * comes from create, which builds one on the native side from a string, or from clone. Both return
 * null when the native pointer is zero and otherwise a new owning wrapper. getStringRepresentation
 * gives the string form back.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISystemTime : SCIObj {
  private HandleRef swigCPtr;

  internal SCISystemTime(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISystemTime)) {
  }

  /// <summary>
  /// The base gets the upcast pointer, while swigCPtr keeps cPtr for this class's calls.
  /// </summary>
  internal SCISystemTime(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISystemTime_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISystemTime obj) {
    // A null wrapper maps to a HandleRef over IntPtr.Zero.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISystemTime() {
  MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public static SCISystemTime create(string stringRepresentation) {
	IntPtr cPtr = sclibPINVOKE.SCISystemTime_create(stringRepresentation);
	SCISystemTime ret = (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
    // The wrapper is built first and then dropped if a native exception is pending; that exception
    // is thrown in its place.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual string getStringRepresentation() {
    string ret = sclibPINVOKE.SCISystemTime_getStringRepresentation(swigCPtr);
    return ret;
  }

  public virtual bool isValid() {
    // Validity is decided entirely in native code; the managed setters in this class do no
    // checking of their own.
    bool ret = sclibPINVOKE.SCISystemTime_isValid(swigCPtr);
    return ret;
  }

  public virtual SCISystemTime clone() {
    IntPtr cPtr = sclibPINVOKE.SCISystemTime_clone(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
  }

  public virtual void setYear(int iYear) {
    sclibPINVOKE.SCISystemTime_setYear(swigCPtr, iYear);
  }

  public virtual int getYear() {
    int ret = sclibPINVOKE.SCISystemTime_getYear(swigCPtr);
    return ret;
  }

  public virtual void setMonth(int iMonth) {
    sclibPINVOKE.SCISystemTime_setMonth(swigCPtr, iMonth);
  }

  public virtual int getMonth() {
    int ret = sclibPINVOKE.SCISystemTime_getMonth(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The day of week has its own setter, separate from setDay, and this wrapper does nothing to
  /// keep the two consistent.
  /// </summary>
  public virtual void setDayOfWeek(int iDayOfWeek) {
    sclibPINVOKE.SCISystemTime_setDayOfWeek(swigCPtr, iDayOfWeek);
  }

  public virtual int getDayOfWeek() {
    int ret = sclibPINVOKE.SCISystemTime_getDayOfWeek(swigCPtr);
    return ret;
  }

  public virtual void setDay(int iDay) {
    sclibPINVOKE.SCISystemTime_setDay(swigCPtr, iDay);
  }

  public virtual int getDay() {
    int ret = sclibPINVOKE.SCISystemTime_getDay(swigCPtr);
    return ret;
  }

  public virtual void setHour(int iHour) {
    sclibPINVOKE.SCISystemTime_setHour(swigCPtr, iHour);
  }

  public virtual int getHour() {
    int ret = sclibPINVOKE.SCISystemTime_getHour(swigCPtr);
    return ret;
  }

  public virtual void setMinute(int iMinute) {
    sclibPINVOKE.SCISystemTime_setMinute(swigCPtr, iMinute);
  }

  public virtual int getMinute() {
    int ret = sclibPINVOKE.SCISystemTime_getMinute(swigCPtr);
    return ret;
  }

  public virtual void setSecond(int iSecond) {
    sclibPINVOKE.SCISystemTime_setSecond(swigCPtr, iSecond);
  }

  public virtual int getSecond() {
    int ret = sclibPINVOKE.SCISystemTime_getSecond(swigCPtr);
    return ret;
  }

  public virtual void setMillisecond(int iMillisecond) {
    sclibPINVOKE.SCISystemTime_setMillisecond(swigCPtr, iMillisecond);
  }

  public virtual int getMillisecond() {
    int ret = sclibPINVOKE.SCISystemTime_getMillisecond(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Uses the month and year passed in, not the ones stored in this object, although a live
  /// instance is still needed to make the call.
  /// </summary>
  public virtual int getDaysInMonth(int iMonth, int iYear) {
    int ret = sclibPINVOKE.SCISystemTime_getDaysInMonth(swigCPtr, iMonth, iYear);
    return ret;
  }

}

}
