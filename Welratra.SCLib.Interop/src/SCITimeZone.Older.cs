/*
 * Wraps a native time-zone description: names, index, base and daylight-saving offsets, DST start
 * and end times, and an auto-adjust flag that is the only setting writable from here. Each getter
 * is a single sclibPINVOKE call on the stored handle. Methods that return objects wrap the native
 * pointer in a new owning wrapper on each call, or return null for a zero pointer.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCITimeZone : SCIObj {
  private HandleRef swigCPtr;

  internal SCITimeZone(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCITimeZone)) {
  }

  internal SCITimeZone(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITimeZone_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCITimeZone obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCITimeZone() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getDisplayName() {
    string ret = sclibPINVOKE.SCITimeZone_getDisplayName(swigCPtr);
    return ret;
  }

  public virtual string getShortName() {
    string ret = sclibPINVOKE.SCITimeZone_getShortName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// getSupportsDST and getAutoAdjustForDST are read independently, and nothing here ties the
  /// auto-adjust setter to whether DST is supported.
  /// </summary>
  public virtual bool getSupportsDST() {
    bool ret = sclibPINVOKE.SCITimeZone_getSupportsDST(swigCPtr);
    return ret;
  }

  public virtual bool getAutoAdjustForDST() {
    bool ret = sclibPINVOKE.SCITimeZone_getAutoAdjustForDST(swigCPtr);
    return ret;
  }

  public virtual void setAutoAdjustForDST(bool bAutoAdjustForDST) {
    sclibPINVOKE.SCITimeZone_setAutoAdjustForDST(swigCPtr, bAutoAdjustForDST);
  }

  public virtual int getIndex() {
    int ret = sclibPINVOKE.SCITimeZone_getIndex(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a separate SCISystemTime wrapper on every call, marked as owning its pointer;
  /// getDSTEndTime below follows the same pattern.
  /// </summary>
  public virtual SCISystemTime getDSTStartTime() {
    IntPtr cPtr = sclibPINVOKE.SCITimeZone_getDSTStartTime(swigCPtr);
    SCISystemTime ret = (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
    return ret;
  }

  public virtual SCISystemTime getDSTEndTime() {
    IntPtr cPtr = sclibPINVOKE.SCITimeZone_getDSTEndTime(swigCPtr);
    SCISystemTime ret = (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Both offsets come back as raw ints whose units are set by native code; no conversion happens
  /// here.
  /// </summary>
  public virtual int getUTCOffset() {
    int ret = sclibPINVOKE.SCITimeZone_getUTCOffset(swigCPtr);
    return ret;
  }

  public virtual int getDSTOffset() {
    int ret = sclibPINVOKE.SCITimeZone_getDSTOffset(swigCPtr);
    return ret;
  }

  public virtual SCITimeZone clone() {
    IntPtr cPtr = sclibPINVOKE.SCITimeZone_clone(swigCPtr);
    SCITimeZone ret = (cPtr == IntPtr.Zero) ? null : new SCITimeZone(cPtr, true);
    return ret;
  }

}

}
