/*
 * Wraps a native operation that takes an instance ID through setArgs and exposes playback position
 * fields: track number, duration, metadata, URI, relative and absolute time, and two counters.
 * Each getter passes the stored pointer to its own sclibPINVOKE entry point and returns the value
 * unchanged. Times and metadata stay strings, so any parsing is left to the caller.
 */
namespace Welratra.SCLib.Interop {
using Welratra.SCLib.Interop.Utils;

using System;
using System.Runtime.InteropServices;

public class SCIOpAVTransportGetPositionInfo : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpAVTransportGetPositionInfo(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpAVTransportGetPositionInfo) {
  }

  /// <summary>
  /// SCIOp gets the upcast pointer, while this class keeps cPtr in its own swigCPtr field, which
  /// every method below uses.
  /// </summary>
  internal SCIOpAVTransportGetPositionInfo(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpAVTransportGetPositionInfo_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOpAVTransportGetPositionInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpAVTransportGetPositionInfo() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The instance ID is forwarded as a uint with no managed check.
  /// </summary>
  public virtual void setArgs(uint ulInstanceID) {
    sclibPINVOKE.SCIOpAVTransportGetPositionInfo_setArgs(swigCPtr, ulInstanceID);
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

  /// <summary>
  /// Relative and absolute times come back as the native strings, with no conversion to a TimeSpan.
  /// </summary>
  public virtual string getRelTime() {
    string ret = sclibPINVOKE.SCIOpAVTransportGetPositionInfo_getRelTime(swigCPtr);
    return ret;
  }

  public virtual string getAbsTime() {
    string ret = sclibPINVOKE.SCIOpAVTransportGetPositionInfo_getAbsTime(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The counts are signed ints, unlike the uint track number returned by getTrack.
  /// </summary>
  public virtual int getRelCount() {
    int ret = sclibPINVOKE.SCIOpAVTransportGetPositionInfo_getRelCount(swigCPtr);
    return ret;
  }

  public virtual int getAbsCount() {
    int ret = sclibPINVOKE.SCIOpAVTransportGetPositionInfo_getAbsCount(swigCPtr);
    return ret;
  }

}

}
