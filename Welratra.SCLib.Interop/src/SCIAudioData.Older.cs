/*
 * Adds audio-specific queries to the SCIData byte-reading wrapper: the total time, and the seek
 * offset for a time given in seconds.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIAudioData : SCIData {
  /// <summary>
  /// This field holds the SCIAudioData-typed pointer. SCIData's constructor receives
  /// SCIAudioData_SWIGUpcast(cPtr) and applies SCIData_SWIGUpcast before SCIObj gets it, so each
  /// level keeps the pointer for its own type.
  /// </summary>
  private new HandleRef swigCPtr;

  internal SCIAudioData(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAudioData)) {
  }

  internal SCIAudioData(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAudioData_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(SCIAudioData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIAudioData() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual int getTimeSeekOffset(uint nTimeInSeconds) {
    int ret = sclibPINVOKE.SCIAudioData_getTimeSeekOffset(swigCPtr, nTimeInSeconds);
    return ret;
  }

  public virtual uint getTotalTime() {
    uint ret = sclibPINVOKE.SCIAudioData_getTotalTime(swigCPtr);
    return ret;
  }

}

}
