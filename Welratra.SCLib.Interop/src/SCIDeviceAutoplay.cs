/*
 * Wraps a device's native autoplay settings. Each setting is read through a create...Op method
 * that returns its own typed operation class, and changed through one that returns a plain SCIOp,
 * so both reads and writes are operation objects rather than direct values. setAutoplayType is the
 * one method that returns no operation. A zero native pointer from any create method gives null.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIDeviceAutoplay : SCIObj {
  private HandleRef swigCPtr;

  internal SCIDeviceAutoplay(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn,  new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIDeviceAutoplay)) {
  }

  /// <summary>
  /// The base receives the pointer converted by SCIDeviceAutoplay_SWIGUpcast, and swigCPtr keeps
  /// the original for the calls below.
  /// </summary>
  internal SCIDeviceAutoplay(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDeviceAutoplay_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDeviceAutoplay obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIDeviceAutoplay() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The device ID is a string, so after wrapping the result this checks for a pending native
  /// exception. If one is pending, the new SCIOp is not returned.
  /// </summary>
  public virtual SCIOp createSetAutoplayDeviceOp(string autoplayDeviceID) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceAutoplay_createSetAutoplayDeviceOp(swigCPtr, autoplayDeviceID);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOpDevicePropertiesGetAutoplayRoomUUID createGetAutoplayDeviceOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceAutoplay_createGetAutoplayDeviceOp(swigCPtr);
    SCIOpDevicePropertiesGetAutoplayRoomUUID ret = (cPtr == IntPtr.Zero) ? null : new SCIOpDevicePropertiesGetAutoplayRoomUUID(cPtr, true);
    return ret;
  }

  public virtual SCIOpDevicePropertiesGetAutoplayLinkedZones createGetAutoplayGroupedZoneOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceAutoplay_createGetAutoplayGroupedZoneOp(swigCPtr);
    SCIOpDevicePropertiesGetAutoplayLinkedZones ret = (cPtr == IntPtr.Zero) ? null : new SCIOpDevicePropertiesGetAutoplayLinkedZones(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSetAutoplayGroupedZoneOp(bool bYes) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceAutoplay_createSetAutoplayGroupedZoneOp(swigCPtr, bYes);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOpDevicePropertiesGetAutoplayVolume createGetAutoplayVolumeOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceAutoplay_createGetAutoplayVolumeOp(swigCPtr);
    SCIOpDevicePropertiesGetAutoplayVolume ret = (cPtr == IntPtr.Zero) ? null : new SCIOpDevicePropertiesGetAutoplayVolume(cPtr, true);
    return ret;
  }

  /// <summary>
  /// ulVol is unsigned, so a negative volume cannot be passed. No upper bound is checked here, and
  /// the value reaches native code as given.
  /// </summary>
  public virtual SCIOp createSetAutoplayVolumeOp(uint ulVol) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceAutoplay_createSetAutoplayVolumeOp(swigCPtr, ulVol);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOpDevicePropertiesGetUseAutoplayVolume createGetUseAutoplayVolumeOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceAutoplay_createGetUseAutoplayVolumeOp(swigCPtr);
    SCIOpDevicePropertiesGetUseAutoplayVolume ret = (cPtr == IntPtr.Zero) ? null : new SCIOpDevicePropertiesGetUseAutoplayVolume(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSetUseAutoplayVolumeOp(bool bYes) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceAutoplay_createSetUseAutoplayVolumeOp(swigCPtr, bYes);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Returns nothing and creates no operation, unlike the rest of this class. A pending native
  /// exception is rethrown after the call.
  /// </summary>
  public virtual void setAutoplayType(string sUri) {
    sclibPINVOKE.SCIDeviceAutoplay_setAutoplayType(swigCPtr, sUri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
