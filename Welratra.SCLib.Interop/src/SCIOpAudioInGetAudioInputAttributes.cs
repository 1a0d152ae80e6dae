/*
 * Wraps a native audio-input attributes query: setArgs, which takes no parameters, is forwarded to
 * the native object, and two getters read the current input name and icon as strings. Every read
 * goes through swigCPtr to the native object, and lifetime is handed to the base through
 * cMemoryOwn and the type's delete function.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpAudioInGetAudioInputAttributes : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpAudioInGetAudioInputAttributes(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpAudioInGetAudioInputAttributes)) {
  }

  internal SCIOpAudioInGetAudioInputAttributes(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpAudioInGetAudioInputAttributes_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static new HandleRef getCPtr(SCIOpAudioInGetAudioInputAttributes obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpAudioInGetAudioInputAttributes() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getCurrentName() {
    string ret = sclibPINVOKE.SCIOpAudioInGetAudioInputAttributes_getCurrentName(swigCPtr);
    return ret;
  }

  public virtual string getCurrentIcon() {
    string ret = sclibPINVOKE.SCIOpAudioInGetAudioInputAttributes_getCurrentIcon(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Forwards to the native setter with only the object pointer; there is no managed-side state to
  /// update.
  /// </summary>
  public virtual void setArgs() {
    sclibPINVOKE.SCIOpAudioInGetAudioInputAttributes_setArgs(swigCPtr);
  }

}

}
