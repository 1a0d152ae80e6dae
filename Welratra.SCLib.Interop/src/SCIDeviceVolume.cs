/*
 * Wraps a native device volume control, exposing its identity text, current volume and mute state,
 * and calls that change volume absolutely, relatively or by ramping. Changing calls return the
 * native int result cast to SCRet, and reads return the native values directly. Begin and end
 * calls for continuous adjustment are forwarded with no state kept on the managed side.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIDeviceVolume : SCIObj {
  private HandleRef swigCPtr;

  internal SCIDeviceVolume(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIDeviceVolume) {}
  
  internal SCIDeviceVolume(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDeviceVolume_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDeviceVolume obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIDeviceVolume() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed(){
    base.MarkObjectToBeFreed();
  }

  public virtual string getDeviceID() {
    return sclibPINVOKE.SCIDeviceVolume_getDeviceID(swigCPtr);
  }

  public virtual string getPresentationText(PresentationTextType titleType) {
    // The enum is sent as its int value, so the native side sees 0 for DEVICE_TITLE and 1 for
    // UNADJUSTABLE_TEXT.
    return sclibPINVOKE.SCIDeviceVolume_getPresentationText(swigCPtr, (int)titleType);
  }

  public virtual bool isVolumeAdjustable() {
    return sclibPINVOKE.SCIDeviceVolume_isVolumeAdjustable(swigCPtr);
  }

  public virtual SCRet setRelativeVolume(int increment) {
    // increment is forwarded unchanged; any clamping is left to native code.
    return (SCRet)sclibPINVOKE.SCIDeviceVolume_setRelativeVolume(swigCPtr, increment);
  }

  public virtual void beginContinuousVolumeAdjustments() {
    sclibPINVOKE.SCIDeviceVolume_beginContinuousVolumeAdjustments(swigCPtr);
  }

  public virtual void endContinuousVolumeAdjustments() {
    sclibPINVOKE.SCIDeviceVolume_endContinuousVolumeAdjustments(swigCPtr);
  }

  /// <summary>
  /// iVolume is not range checked here.
  /// </summary>
  public virtual SCRet setAbsoluteVolume(int iVolume) {
    return (SCRet)sclibPINVOKE.SCIDeviceVolume_setAbsoluteVolume(swigCPtr, iVolume);
  }

  public virtual SCRet rampToVolume(int iVolume) {
    return (SCRet)sclibPINVOKE.SCIDeviceVolume_rampToVolume(swigCPtr, iVolume);
  }

  public virtual int getVolume() {
    return sclibPINVOKE.SCIDeviceVolume_getVolume(swigCPtr);
  }

  public virtual SCRet setMute(bool bMute) {
    return (SCRet)sclibPINVOKE.SCIDeviceVolume_setMute(swigCPtr, bMute);
  }

  public virtual bool isMuted() {
    return sclibPINVOKE.SCIDeviceVolume_isMuted(swigCPtr);
  }

  public virtual SCIDeviceOutputMode outputMode() {
    return (SCIDeviceOutputMode)sclibPINVOKE.SCIDeviceVolume_outputMode(swigCPtr);
  }

  /// <summary>
  /// These numbers are the values sent across by getPresentationText, so renumbering them changes
  /// which text the native side returns.
  /// </summary>
  public enum PresentationTextType {
    DEVICE_TITLE = 0,
    UNADJUSTABLE_TEXT = 1
  }

}

}
