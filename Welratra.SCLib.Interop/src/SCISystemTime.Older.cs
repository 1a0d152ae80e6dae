/*
 * Wraps a native system-time object so managed code can read and set its date and time fields.
 * Each accessor forwards to a matching sclibPINVOKE call on the stored handle. Instances are built
 * only internally from a native pointer. clone returns a wrapper flagged as owning its native
 * copy, and the finalizer defers to the base class's MarkObjectToBeFreed.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISystemTime : SCIObj {
  /// <summary>
  /// Keeps the native pointer as passed in, before any upcast, with this object as its holder so
  /// the wrapper stays alive while a native call that uses it is running.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCISystemTime(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISystemTime)) {
  }

  /// <summary>
  /// The base class receives the pointer returned by SCISystemTime_SWIGUpcast, while swigCPtr keeps
  /// cPtr itself, so the two pointers can differ.
  /// </summary>
  internal SCISystemTime(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISystemTime_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISystemTime obj) {
    // A null wrapper becomes a HandleRef to IntPtr.Zero, so a null argument reaches native code as
    // a null pointer instead of failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISystemTime() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isValid() {
    bool ret = sclibPINVOKE.SCISystemTime_isValid(swigCPtr);
    return ret;
  }

  public virtual SCISystemTime clone() {
    IntPtr cPtr = sclibPINVOKE.SCISystemTime_clone(swigCPtr);
    // A zero pointer from the native clone yields null; otherwise the new wrapper passes true as
    // cMemoryOwn.
    SCISystemTime ret = (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
    return ret;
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
  /// Takes the month and year as arguments and returns the native result unchanged; no range check
  /// is made on the managed side.
  /// </summary>
  public virtual int getDaysInMonth(int iMonth, int iYear) {
    int ret = sclibPINVOKE.SCISystemTime_getDaysInMonth(swigCPtr, iMonth, iYear);
    return ret;
  }

}

}
