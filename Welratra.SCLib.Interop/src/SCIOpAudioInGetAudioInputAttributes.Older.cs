/*
 * Wraps a native operation that reports the current name and icon of an audio input. setArgs takes
 * no arguments and only forwards the stored pointer, while the two getters return the native
 * strings unchanged. Starting the operation and reading its result code use the methods inherited
 * from SCIOp.
 */
namespace Welratra.SCLib.Interop {
using Welratra.SCLib.Interop.Utils;

using System;
using System.Runtime.InteropServices;

public class SCIOpAudioInGetAudioInputAttributes : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpAudioInGetAudioInputAttributes(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpAudioInGetAudioInputAttributes) {
  }

  /// <summary>
  /// The upcast pointer goes to SCIOp and cPtr stays in swigCPtr, so each class level calls native
  /// code through its own handle.
  /// </summary>
  internal SCIOpAudioInGetAudioInputAttributes(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpAudioInGetAudioInputAttributes_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOpAudioInGetAudioInputAttributes obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpAudioInGetAudioInputAttributes() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void setArgs() {
    sclibPINVOKE.SCIOpAudioInGetAudioInputAttributes_setArgs(swigCPtr);
  }

  public virtual string getCurrentName() {
    string ret = sclibPINVOKE.SCIOpAudioInGetAudioInputAttributes_getCurrentName(swigCPtr);
    return ret;
  }

  public virtual string getCurrentIcon() {
    string ret = sclibPINVOKE.SCIOpAudioInGetAudioInputAttributes_getCurrentIcon(swigCPtr);
    return ret;
  }

}

}
