/*
 * Wraps a native group-volume object and forwards every query, subscription and adjustment call to
 * it through swigCPtr. Methods that return native objects wrap each non-zero pointer in a new
 * owning SCIDeviceVolume or SCIEnumerator, and return null for a zero pointer. Event sinks cross
 * as their native pointers through SCIEventSink.getCPtr.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIGroupVolume : SCIObj {
  private HandleRef swigCPtr;

  internal SCIGroupVolume(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIGroupVolume) {
  }

  internal SCIGroupVolume(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIGroupVolume_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIGroupVolume obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIGroupVolume() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getGroupID() {
    return sclibPINVOKE.SCIGroupVolume_getGroupID(swigCPtr);
  }

  public virtual bool isValid() {
    return sclibPINVOKE.SCIGroupVolume_isValid(swigCPtr);
  }

  public virtual SCIDeviceVolume getMainDeviceVolume() {
    IntPtr cPtr = sclibPINVOKE.SCIGroupVolume_getMainDeviceVolume(swigCPtr);
    // A zero pointer becomes null. Otherwise the new wrapper is built with memory ownership true,
    // so freeing that native object is left to the wrapper.
    return (cPtr == IntPtr.Zero) ? null : new SCIDeviceVolume(cPtr, true);
  }

  public virtual SCIEnumerator getDeviceVolumes() {
    IntPtr cPtr = sclibPINVOKE.SCIGroupVolume_getDeviceVolumes(swigCPtr);
    // The enumerator is likewise owned by the new wrapper, and its items come from native code.
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual SCIDeviceVolume getDeviceVolume(string pszDeviceID) {
    // Returns null whenever native code yields no volume for the given device ID.
    IntPtr cPtr = sclibPINVOKE.SCIGroupVolume_getDeviceVolume(swigCPtr, pszDeviceID);
    return (cPtr == IntPtr.Zero) ? null : new SCIDeviceVolume(cPtr, true);
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // A null sink turns into a zero pointer through getCPtr rather than throwing.
    sclibPINVOKE.SCIGroupVolume_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIGroupVolume_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual bool isZoneGroupValid() {
    return sclibPINVOKE.SCIGroupVolume_isZoneGroupValid(swigCPtr);
  }

  public virtual SCIGroupVolumeMode getGroupVolumeMode() {
    // The native int is cast straight to the enum, so a value without a named member still
    // converts without error.
    SCIGroupVolumeMode ret = (SCIGroupVolumeMode)sclibPINVOKE.SCIGroupVolume_getGroupVolumeMode(swigCPtr);
    return ret;
  }

  public virtual bool isGroupVolumeAdjustable() {
    return sclibPINVOKE.SCIGroupVolume_isGroupVolumeAdjustable(swigCPtr);
  }

  public virtual bool areAllGroupVolumesAdjustable() {
    return sclibPINVOKE.SCIGroupVolume_areAllGroupVolumesAdjustable(swigCPtr);
  }

  public virtual void prepareForGroupVolumeAdjustments() {
    sclibPINVOKE.SCIGroupVolume_prepareForGroupVolumeAdjustments(swigCPtr);
  }

  public virtual SCIEnumerator getDeviceVolumesEnum() {
    IntPtr cPtr = sclibPINVOKE.SCIGroupVolume_getDeviceVolumesEnum(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }
}

}
