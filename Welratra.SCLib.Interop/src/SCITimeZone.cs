/*
 * Wraps a native time zone, exposing its names, its index, its UTC and DST offsets, and its DST
 * start and end times. It also has one writable flag for automatic DST adjustment. The DST times
 * come back as new owning SCISystemTime wrappers, or null for a zero pointer, and clone likewise
 * returns a new owning SCITimeZone.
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

  override public IntPtr getNativeCPtr() {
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

  public virtual bool getSupportsDST() {
    bool ret = sclibPINVOKE.SCITimeZone_getSupportsDST(swigCPtr);
    return ret;
  }

  public virtual bool getAutoAdjustForDST() {
    bool ret = sclibPINVOKE.SCITimeZone_getAutoAdjustForDST(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This is the only setter in the class.
  /// </summary>
  public virtual void setAutoAdjustForDST(bool bAutoAdjustForDST) {
    sclibPINVOKE.SCITimeZone_setAutoAdjustForDST(swigCPtr, bAutoAdjustForDST);
  }

  public virtual int getIndex() {
    int ret = sclibPINVOKE.SCITimeZone_getIndex(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each call yields a new wrapper; this class does not cache the start or end time.
  /// </summary>
  public virtual SCISystemTime getDSTStartTime() {
    IntPtr cPtr = sclibPINVOKE.SCITimeZone_getDSTStartTime(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
  }

  public virtual SCISystemTime getDSTEndTime() {
    IntPtr cPtr = sclibPINVOKE.SCITimeZone_getDSTEndTime(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
  }

  /// <summary>
  /// Both offsets come back from native code as plain ints, and this wrapper does no conversion.
  /// </summary>
  public virtual int getUTCOffset() {
    int ret = sclibPINVOKE.SCITimeZone_getUTCOffset(swigCPtr);
    return ret;
  }

  public virtual int getDSTOffset() {
    int ret = sclibPINVOKE.SCITimeZone_getDSTOffset(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A zero pointer returns null rather than throwing, and no pending-exception check is made.
  /// </summary>
  public virtual SCITimeZone clone() {
    IntPtr cPtr = sclibPINVOKE.SCITimeZone_clone(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCITimeZone(cPtr, true);
  }

}

}
