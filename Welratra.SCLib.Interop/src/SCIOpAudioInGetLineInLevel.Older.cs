/*
 * Wraps a native operation that reports the current left and right line-in levels as two signed
 * ints. setArgs only forwards the stored pointer, and each getter returns its native value without
 * scaling or range checks. Starting and cancelling come from SCIOp.
 */
namespace Welratra.SCLib.Interop {
using Welratra.SCLib.Interop.Utils;

using System;
using System.Runtime.InteropServices;

public class SCIOpAudioInGetLineInLevel : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpAudioInGetLineInLevel(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpAudioInGetLineInLevel) {
  }

  internal SCIOpAudioInGetLineInLevel(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpAudioInGetLineInLevel_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOpAudioInGetLineInLevel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpAudioInGetLineInLevel() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void setArgs() {
    sclibPINVOKE.SCIOpAudioInGetLineInLevel_setArgs(swigCPtr);
  }

  /// <summary>
  /// The left and right levels are read by separate native calls, so the pair comes from two
  /// distinct reads of the native object.
  /// </summary>
  public virtual int getCurrentLeftLineInLevel() {
    int ret = sclibPINVOKE.SCIOpAudioInGetLineInLevel_getCurrentLeftLineInLevel(swigCPtr);
    return ret;
  }

  public virtual int getCurrentRightLineInLevel() {
    int ret = sclibPINVOKE.SCIOpAudioInGetLineInLevel_getCurrentRightLineInLevel(swigCPtr);
    return ret;
  }

}

}
