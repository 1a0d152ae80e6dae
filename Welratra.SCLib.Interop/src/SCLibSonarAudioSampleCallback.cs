/*
 * Wraps a native audio-sample callback object whose lifetime the SCIObj base manages; the wrapper
 * declares no native calls of its own beyond pointer access and release.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

/// <summary>
/// Wraps the native callback that receives the recorded audio samples (handed to SCLibSonarCallback.startRecording).
/// </summary>
public class SCLibSonarAudioSampleCallback : SCIObj {
  private HandleRef swigCPtr;

  internal SCLibSonarAudioSampleCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibSonarAudioSampleCallback)) {
  }

  /// <summary>
  /// The base is given the pointer after SWIGUpcast, while swigCPtr keeps the original for
  /// getNativeCPtr and getCPtr.
  /// </summary>
  internal SCLibSonarAudioSampleCallback(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCLibSonarAudioSampleCallback_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer instead of the
  /// call throwing.
  /// </summary>
  internal static HandleRef getCPtr(SCLibSonarAudioSampleCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCLibSonarAudioSampleCallback() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

}

}
