/*
 * Controls a native SCISubCalibrator. Callers can subscribe an event sink, play and stop, set a
 * level index and read the current phase. subscribe and unsubscribe pass the sink's native pointer
 * through getCPtr, so a null sink arrives as a zero pointer.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISubCalibrator : SCIObj {
  private HandleRef swigCPtr;

  internal SCISubCalibrator(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISubCalibrator)) {
  }

  internal SCISubCalibrator(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISubCalibrator_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISubCalibrator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISubCalibrator() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
  /// <summary>
  /// getPhase casts the native integer to this enum by position, so PHASE_NA is 0, PHASE_A is 1 and
  /// PHASE_B is 2. Any other native value gives an undefined Phase rather than an exception.
  /// </summary>
  public enum Phase {
    PHASE_NA,
    PHASE_A,
    PHASE_B
  };

  public virtual Phase getPhase() {
    Phase ret = (Phase)sclibPINVOKE.SCISubCalibrator_getPhase(swigCPtr);
    return ret;
  }

  public virtual void play() {
    sclibPINVOKE.SCISubCalibrator_play(swigCPtr);
  }

  public virtual void stop() {
    sclibPINVOKE.SCISubCalibrator_stop(swigCPtr);
  }

  /// <summary>
  /// level is passed through without a range check, and no pending-exception check follows the
  /// call.
  /// </summary>
  public virtual void setSubLevelIndex(int level) {
    sclibPINVOKE.SCISubCalibrator_setSubLevelIndex(swigCPtr, level);
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCISubCalibrator_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCISubCalibrator_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
