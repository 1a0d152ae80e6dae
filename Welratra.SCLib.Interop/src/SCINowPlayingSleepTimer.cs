/*
 * Wraps the native sleep timer of a now-playing view. It creates operation objects that read the
 * remaining duration or configure the timer by menu index. It also reads the menu size and
 * per-index times, and fetches title, instruction and remaining-time strings formatted by native
 * code.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCINowPlayingSleepTimer : SCIObj {
  private HandleRef swigCPtr;

  internal SCINowPlayingSleepTimer(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINowPlayingSleepTimer)) {}

  internal SCINowPlayingSleepTimer(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINowPlayingSleepTimer_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINowPlayingSleepTimer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCINowPlayingSleepTimer() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
  base.MarkObjectToBeFreed();
}

  /// <summary>
  /// The int sent to native code is the member position (FormatShort 0, FormatLong 1, FormatDigital
  /// 2, FormatUPnP 3), so reordering changes which format native code applies.
  /// </summary>
  public enum Format {
    FormatShort,
    FormatLong,
    FormatDigital,
    FormatUPnP
  }

  public virtual SCIOpAVTransportGetRemainingSleepTimerDuration createGetRemainingSleepTimerDurationOp() {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingSleepTimer_createGetRemainingSleepTimerDurationOp(swigCPtr);
    // A zero pointer yields null; otherwise the operation wrapper is built with its ownership flag
    // set.
    return (cPtr == IntPtr.Zero) ? null : new SCIOpAVTransportGetRemainingSleepTimerDuration(cPtr, true);
  }

  public virtual SCIOp createConfigureSleepTimerOp(int iSleepTimerMenuIndex) {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingSleepTimer_createConfigureSleepTimerOp(swigCPtr, iSleepTimerMenuIndex);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  public virtual string getTitleString() {
    // The two getTitleString overloads go to separate native entry points: __SWIG_0 without a time
    // and __SWIG_1 with seconds.
    return sclibPINVOKE.SCINowPlayingSleepTimer_getTitleString__SWIG_0(swigCPtr);
  }

  public virtual string getInstructionsString(string zoneGroupName) {
    string ret = sclibPINVOKE.SCINowPlayingSleepTimer_getInstructionsString(swigCPtr, zoneGroupName);
    // Only getInstructionsString checks for a pending exception, rethrowing one recorded while the
    // zone group name went to native code.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getTitleString(int sec) {
    return sclibPINVOKE.SCINowPlayingSleepTimer_getTitleString__SWIG_1(swigCPtr, sec);
  }

  public virtual string getShortenedTitleString() {
    return sclibPINVOKE.SCINowPlayingSleepTimer_getShortenedTitleString(swigCPtr);
  }

  public virtual string getRemainingString(int sec) {
    return sclibPINVOKE.SCINowPlayingSleepTimer_getRemainingString(swigCPtr, sec);
  }

  public virtual int getTimesCount() {
    return sclibPINVOKE.SCINowPlayingSleepTimer_getTimesCount(swigCPtr);
  }

  public virtual int getTimeForIndex(int iSleepTimerMenuIndex) {
    return sclibPINVOKE.SCINowPlayingSleepTimer_getTimeForIndex(swigCPtr, iSleepTimerMenuIndex);
  }

  public virtual string formatDuration(int seconds, SCINowPlayingSleepTimer.Format timerFormat, bool isListItem) {
    // The enum is sent as its int: formatDuration(90, Format.FormatDigital, true) passes seconds
    // 90, format 2 and isListItem true.
    return sclibPINVOKE.SCINowPlayingSleepTimer_formatDuration(swigCPtr, seconds, (int)timerFormat, isListItem);
  }

}

}
