/*
 * Wraps a native sub calibrator object as an SCIObj. Play, stop and the level index are passed
 * straight to native code. Callers read the current phase and register SCIEventSink objects to
 * receive its events. The base holds the upcast pointer, ownership and destructor, while this
 * class keeps the typed pointer for its own calls.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCISubCalibrator : SCIObj {
  private HandleRef swigCPtr;

  internal SCISubCalibrator(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISubCalibrator)) {
  }

  internal SCISubCalibrator(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISubCalibrator_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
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

  public enum Phase {
    PHASE_NA,
    PHASE_A,
    PHASE_B
  }

  public virtual SCISubCalibrator.Phase getPhase() {
    // The cast does no validation: a native value other than 0, 1 or 2 gives an unnamed Phase
    // value and not an exception.
    return (SCISubCalibrator.Phase)sclibPINVOKE.SCISubCalibrator_getPhase(swigCPtr);
  }

  public virtual void play() {
    sclibPINVOKE.SCISubCalibrator_play(swigCPtr);
  }

  public virtual void stop() {
    sclibPINVOKE.SCISubCalibrator_stop(swigCPtr);
  }

  /// <summary>
  /// No range check is made on the level before the native call.
  /// </summary>
  public virtual void setSubLevelIndex(int level) {
    sclibPINVOKE.SCISubCalibrator_setSubLevelIndex(swigCPtr, level);
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // Through SCIEventSink.getCPtr, a null sink reaches native code as a zero pointer.
    sclibPINVOKE.SCISubCalibrator_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCISubCalibrator_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
