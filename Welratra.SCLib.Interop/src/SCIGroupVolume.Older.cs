/*
 * Wraps a native group-volume object. It reports the group ID, validity and volume mode, answers
 * adjustability queries, and hands out wrappers for per-device volumes. Device volumes come back
 * one at a time by device ID or as an SCIEnumerator, each created with the ownership flag set.
 * Event sinks are registered and removed through subscribe and unsubscribe.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;

    public class SCIGroupVolume : SCIObj {
        private HandleRef swigCPtr;

        internal SCIGroupVolume(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIGroupVolume)) 
        {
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
    string ret = sclibPINVOKE.SCIGroupVolume_getGroupID(swigCPtr);
    return ret;
  }

  public virtual bool isZoneGroupValid() {
    bool ret = sclibPINVOKE.SCIGroupVolume_isZoneGroupValid(swigCPtr);
    return ret;
  }

  public virtual SCIGroupVolumeMode getGroupVolumeMode() {
    // The native integer is cast straight to the enum, and C# casts do not check the value against
    // the defined members.
    SCIGroupVolumeMode ret = (SCIGroupVolumeMode)sclibPINVOKE.SCIGroupVolume_getGroupVolumeMode(swigCPtr);
    return ret;
  }

  public virtual bool isGroupVolumeAdjustable() {
    bool ret = sclibPINVOKE.SCIGroupVolume_isGroupVolumeAdjustable(swigCPtr);
    return ret;
  }

  public virtual void prepareForGroupVolumeAdjustments() {
    sclibPINVOKE.SCIGroupVolume_prepareForGroupVolumeAdjustments(swigCPtr);
  }

  public virtual bool areAllGroupVolumesAdjustable() {
    bool ret = sclibPINVOKE.SCIGroupVolume_areAllGroupVolumesAdjustable(swigCPtr);
    return ret;
  }

  public virtual SCIDeviceVolume getDeviceVolume(string pszDeviceID) {
    IntPtr cPtr = sclibPINVOKE.SCIGroupVolume_getDeviceVolume(swigCPtr, pszDeviceID);
    // A zero pointer yields null, so callers must check the result before use.
    SCIDeviceVolume ret = (cPtr == IntPtr.Zero) ? null : new SCIDeviceVolume(cPtr, true);
    return ret;
  }

  public virtual SCIEnumerator getDeviceVolumesEnum() {
    IntPtr cPtr = sclibPINVOKE.SCIGroupVolume_getDeviceVolumesEnum(swigCPtr);
    // Items are read from this enumerator with getCurrent and an interface ID, which picks the
    // wrapper class for each item.
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // SCIEventSink.getCPtr is chosen at compile time, so a SCIEventSinkSwigBase sink is passed as
    // its SCIEventSink-typed pointer; a null sink becomes a zero pointer.
    sclibPINVOKE.SCIGroupVolume_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIGroupVolume_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}
}
