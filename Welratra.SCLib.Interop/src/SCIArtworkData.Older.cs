/*
 * Wraps native artwork produced by SCIArtworkCache.requestArtwork. Its state is read through
 * isReady, hasFailed and isStillWorking, and getFailureCode gives the code for the failure case.
 * Callers can attach an SCIEventSink with subscribe and remove it with unsubscribe. The size and
 * pixel getters describe the image, and getData copies its bytes into a caller buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIArtworkData : SCIObj {
  private HandleRef swigCPtr;

  internal SCIArtworkData(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIArtworkData)) {
  }

  internal SCIArtworkData(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIArtworkData_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIArtworkData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIArtworkData() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isReady() {
    bool ret = sclibPINVOKE.SCIArtworkData_isReady(swigCPtr);
    return ret;
  }

  public virtual bool hasFailed() {
    bool ret = sclibPINVOKE.SCIArtworkData_hasFailed(swigCPtr);
    return ret;
  }

  public virtual bool isStillWorking() {
    bool ret = sclibPINVOKE.SCIArtworkData_isStillWorking(swigCPtr);
    return ret;
  }

  /// <summary>
  /// getCPtr turns a null sink into a zero pointer, so a null argument reaches native code instead
  /// of throwing here; unsubscribe handles null the same way.
  /// </summary>
  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIArtworkData_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIArtworkData_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual int getFailureCode() {
    int ret = sclibPINVOKE.SCIArtworkData_getFailureCode(swigCPtr);
    return ret;
  }

  public virtual uint getSizeInBytes() {
    uint ret = sclibPINVOKE.SCIArtworkData_getSizeInBytes(swigCPtr);
    return ret;
  }

  public virtual uint getSizeInPixels() {
    uint ret = sclibPINVOKE.SCIArtworkData_getSizeInPixels(swigCPtr);
    return ret;
  }

  public virtual uint getXPixels() {
    uint ret = sclibPINVOKE.SCIArtworkData_getXPixels(swigCPtr);
    return ret;
  }

  public virtual uint getYPixels() {
    uint ret = sclibPINVOKE.SCIArtworkData_getYPixels(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native int is cast to SCAlbumArtType without a range check, so a value that matches no
  /// member comes back as an unnamed enum value.
  /// </summary>
  public virtual SCIBrowseItem.SCAlbumArtType getType() {
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIArtworkData_getType(swigCPtr);
    return ret;
  }

  public virtual string getURL() {
    string ret = sclibPINVOKE.SCIArtworkData_getURL(swigCPtr);
    return ret;
  }

  /// <summary>
  /// ulBufSize travels separately from rgcData.Length, so the two must agree: for example, a
  /// byte[4096] goes with ulBufSize 4096. Nothing in this method compares them.
  /// </summary>
  public virtual void getData(byte[] rgcData, uint ulBufSize) {
    sclibPINVOKE.SCIArtworkData_getData(swigCPtr, rgcData, ulBufSize);
  }

}

}
