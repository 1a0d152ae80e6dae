/*
 * Wraps a native audio input resource and reads its icon id, name, volume, line id and whether it
 * sets an auto-play group. Every getter passes swigCPtr to its sclibPINVOKE function and returns
 * the result as is, except getIconID, which casts the native value to SCIconID.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIAudioInputResource : SCIObj {
  private HandleRef swigCPtr;

  internal SCIAudioInputResource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAudioInputResource)) {
  }

  internal SCIAudioInputResource(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAudioInputResource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAudioInputResource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIAudioInputResource() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCIconID getIconID() {
    // The cast is unchecked, so a native value that matches no SCIconID member comes back as an
    // unnamed enum value, not an error.
    SCIconID ret = (SCIconID)sclibPINVOKE.SCIAudioInputResource_getIconID(swigCPtr);
    return ret;
  }

  public virtual string getName() {
    string ret = sclibPINVOKE.SCIAudioInputResource_getName(swigCPtr);
    return ret;
  }

  public virtual int getVolume() {
    // Volume comes back as a signed int, and no range is applied on this side.
    int ret = sclibPINVOKE.SCIAudioInputResource_getVolume(swigCPtr);
    return ret;
  }

  public virtual string getLineID() {
    string ret = sclibPINVOKE.SCIAudioInputResource_getLineID(swigCPtr);
    return ret;
  }

  public virtual bool doesSetAutoPlayGroup() {
    bool ret = sclibPINVOKE.SCIAudioInputResource_doesSetAutoPlayGroup(swigCPtr);
    return ret;
  }

}

}
