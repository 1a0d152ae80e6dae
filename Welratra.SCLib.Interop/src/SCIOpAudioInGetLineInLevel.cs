/*
 * Wraps a native line-in level query with a parameterless setArgs and two getters for the current
 * left and right levels, each a signed int read from the native object per call. The left and
 * right values come from separate native calls, so two reads are not taken atomically as a pair.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpAudioInGetLineInLevel : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpAudioInGetLineInLevel(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpAudioInGetLineInLevel)) {
  }

  internal SCIOpAudioInGetLineInLevel(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpAudioInGetLineInLevel_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static new HandleRef getCPtr(SCIOpAudioInGetLineInLevel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpAudioInGetLineInLevel() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual int getCurrentLeftLineInLevel() {
    int ret = sclibPINVOKE.SCIOpAudioInGetLineInLevel_getCurrentLeftLineInLevel(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Uses its own native entry point; no value is shared with getCurrentLeftLineInLevel on the
  /// managed side.
  /// </summary>
  public virtual int getCurrentRightLineInLevel() {
    int ret = sclibPINVOKE.SCIOpAudioInGetLineInLevel_getCurrentRightLineInLevel(swigCPtr);
    return ret;
  }

  public virtual void setArgs() {
    sclibPINVOKE.SCIOpAudioInGetLineInLevel_setArgs(swigCPtr);
  }

}

}
