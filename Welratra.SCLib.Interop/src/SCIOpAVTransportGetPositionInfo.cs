/*
 * Wraps a native position-info operation: setArgs passes an instance ID into it, and the getters
 * read each result field straight from the native object through swigCPtr. No value is cached, so
 * every call crosses into native code and sees whatever the native object holds at that moment.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpAVTransportGetPositionInfo : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpAVTransportGetPositionInfo(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpAVTransportGetPositionInfo)) {
  }

  internal SCIOpAVTransportGetPositionInfo(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpAVTransportGetPositionInfo_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  /// <summary>
  /// A null wrapper maps to a HandleRef around IntPtr.Zero, so native functions taking this type
  /// can be given null without a dereference here.
  /// </summary>
  internal static new HandleRef getCPtr(SCIOpAVTransportGetPositionInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  /// <summary>
  /// The finalizer only marks the object; whether the native object is deleted is left to the base,
  /// which was given cMemoryOwn and the delete function.
  /// </summary>
  ~SCIOpAVTransportGetPositionInfo() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual uint getTrack() {
    uint ret = sclibPINVOKE.SCIOpAVTransportGetPositionInfo_getTrack(swigCPtr);
    return ret;
  }

  public virtual string getTrackDuration() {
    string ret = sclibPINVOKE.SCIOpAVTransportGetPositionInfo_getTrackDuration(swigCPtr);
    return ret;
  }

  public virtual string getTrackMetaData() {
    string ret = sclibPINVOKE.SCIOpAVTransportGetPositionInfo_getTrackMetaData(swigCPtr);
    return ret;
  }

  public virtual string getTrackURI() {
    string ret = sclibPINVOKE.SCIOpAVTransportGetPositionInfo_getTrackURI(swigCPtr);
    return ret;
  }

  public virtual string getRelTime() {
    string ret = sclibPINVOKE.SCIOpAVTransportGetPositionInfo_getRelTime(swigCPtr);
    return ret;
  }

  public virtual string getAbsTime() {
    string ret = sclibPINVOKE.SCIOpAVTransportGetPositionInfo_getAbsTime(swigCPtr);
    return ret;
  }

  public virtual int getRelCount() {
    int ret = sclibPINVOKE.SCIOpAVTransportGetPositionInfo_getRelCount(swigCPtr);
    return ret;
  }

  public virtual int getAbsCount() {
    int ret = sclibPINVOKE.SCIOpAVTransportGetPositionInfo_getAbsCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The instance ID is handed to the native setter unchanged; nothing is validated here.
  /// </summary>
  public virtual void setArgs(uint ulInstanceID) {
    sclibPINVOKE.SCIOpAVTransportGetPositionInfo_setArgs(swigCPtr, ulInstanceID);
  }

}

}
