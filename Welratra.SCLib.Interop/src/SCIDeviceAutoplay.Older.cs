/*
 * Exposes a native device's autoplay settings as paired get and set operation factories. Each
 * getter returns a typed op object and each setter returns a plain SCIOp. Every call forwards the
 * stored handle and its arguments to sclibPINVOKE; a non-zero returned pointer is wrapped with
 * ownership and a zero pointer becomes null. Construction and finalization follow the same pattern
 * as the other device wrappers, and the base is given the upcast pointer.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIDeviceAutoplay : SCIObj {
  /// <summary>
  /// Native pointer for this type; the HandleRef keeps this wrapper alive for the length of each
  /// native call.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIDeviceAutoplay(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIDeviceAutoplay) {
  }
  /// <summary>
  /// The base is given the upcast pointer, while this class keeps cPtr for its own native calls.
  /// </summary>
  internal SCIDeviceAutoplay(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDeviceAutoplay_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle rather than throwing.
  /// </summary>
  internal static new HandleRef getCPtr(SCIDeviceAutoplay obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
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
  /// The only method here that checks for a pending native exception, and it does so after the
  /// wrapper for the returned pointer has been built.
  /// </summary>
  public virtual SCIOp createSetAutoplayDeviceOp(string autoplayDeviceID) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceAutoplay_createSetAutoplayDeviceOp(swigCPtr, autoplayDeviceID);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the typed op for reading the setting, or null when the native pointer is zero.
  /// </summary>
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
  /// ulVol is unsigned, so an int volume needs an explicit cast, and an unchecked negative value
  /// wraps, for example -1 to 4294967295.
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
}

}
