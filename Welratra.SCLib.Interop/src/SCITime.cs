/*
 * Wraps a native time of day with hour, minute and second accessors, a 12-hour view through
 * get12Hour with a separate PM flag, cloning, and comparison against another time. Object results
 * are null for a zero pointer and otherwise new owning wrappers. The two comparison methods
 * rethrow any native exception left pending by their call.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCITime : SCIObj {
  private HandleRef swigCPtr;

  internal SCITime(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCITime)) {
  }

  /// <summary>
  /// swigCPtr keeps cPtr, while the base is given the upcast pointer.
  /// </summary>
  internal SCITime(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITime_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCITime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCITime() {
  MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isValid() {
    bool ret = sclibPINVOKE.SCITime_isValid(swigCPtr);
    return ret;
  }

  public virtual void setHour(int iHour) {
    sclibPINVOKE.SCITime_setHour(swigCPtr, iHour);
  }

  public virtual int getHour() {
    int ret = sclibPINVOKE.SCITime_getHour(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The 12-hour reading pairs with isPm. Both values come from native code, and this wrapper does
  /// no conversion.
  /// </summary>
  public virtual int get12Hour() {
    int ret = sclibPINVOKE.SCITime_get12Hour(swigCPtr);
    return ret;
  }

  public virtual void setPm(bool bOn) {
    sclibPINVOKE.SCITime_setPm(swigCPtr, bOn);
  }

  public virtual bool isPm() {
    bool ret = sclibPINVOKE.SCITime_isPm(swigCPtr);
    return ret;
  }

  public virtual void setMinute(int iMinute) {
    sclibPINVOKE.SCITime_setMinute(swigCPtr, iMinute);
  }

  public virtual int getMinute() {
    int ret = sclibPINVOKE.SCITime_getMinute(swigCPtr);
    return ret;
  }

  public virtual void setSecond(int iSecond) {
    sclibPINVOKE.SCITime_setSecond(swigCPtr, iSecond);
  }

  public virtual int getSecond() {
    int ret = sclibPINVOKE.SCITime_getSecond(swigCPtr);
    return ret;
  }

  public virtual SCITime clone() {
    IntPtr cPtr = sclibPINVOKE.SCITime_clone(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCITime(cPtr, true);
  }

  /// <summary>
  /// The argument is a SWIGTYPE_p_SCPtrT_SCITime_t handle rather than an SCITime, so an SCITime
  /// cannot be passed directly. A pending native exception is thrown instead of returning the
  /// result.
  /// </summary>
  public virtual bool equalsTo(SWIGTYPE_p_SCPtrT_SCITime_t pTime) {
	bool ret = sclibPINVOKE.SCITime_equalsTo(swigCPtr, SWIGTYPE_p_SCPtrT_SCITime_t.getCPtr(pTime));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual bool isLessThan(SWIGTYPE_p_SCPtrT_SCITime_t pTime) {
	bool ret = sclibPINVOKE.SCITime_isLessThan(swigCPtr, SWIGTYPE_p_SCPtrT_SCITime_t.getCPtr(pTime));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

}

}
