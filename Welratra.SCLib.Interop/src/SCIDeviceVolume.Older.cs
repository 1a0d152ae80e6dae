/*
 * Wraps a native per-device volume control. It reads the device ID, volume and mute state, and it
 * sets volume (relative or absolute) and mute, with each setter returning the native result code
 * cast to SCRet. Unlike the other device wrappers shown, these calls return values directly and
 * build no op objects.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIDeviceVolume : SCIObj {
  private HandleRef swigCPtr;

  internal SCIDeviceVolume(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIDeviceVolume) {
  }
  /// <summary>
  /// The base receives the upcast pointer, and swigCPtr keeps cPtr for this class's calls.
  /// </summary>
  internal SCIDeviceVolume(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDeviceVolume_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(SCIDeviceVolume obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }


  ~SCIDeviceVolume() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getDeviceID() {
    string ret = sclibPINVOKE.SCIDeviceVolume_getDeviceID(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native integer result is cast to SCRet without validation, so an unlisted code comes
  /// through as an unnamed SCRet value.
  /// </summary>
  public virtual SCRet setRelativeVolume(int increment) {
    SCRet ret = (SCRet)sclibPINVOKE.SCIDeviceVolume_setRelativeVolume(swigCPtr, increment);
    return ret;
  }

  public virtual SCRet setAbsoluteVolume(int iVolume) {
    SCRet ret = (SCRet)sclibPINVOKE.SCIDeviceVolume_setAbsoluteVolume(swigCPtr, iVolume);
    return ret;
  }

  public virtual int getVolume() {
    int ret = sclibPINVOKE.SCIDeviceVolume_getVolume(swigCPtr);
    return ret;
  }

  public virtual SCRet setMute(bool bMute) {
    SCRet ret = (SCRet)sclibPINVOKE.SCIDeviceVolume_setMute(swigCPtr, bMute);
    return ret;
  }

  public virtual bool isMuted() {
    bool ret = sclibPINVOKE.SCIDeviceVolume_isMuted(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Uses the same unchecked cast, here to SCIDeviceOutputMode.
  /// </summary>
  public virtual SCIDeviceOutputMode outputMode() {
    SCIDeviceOutputMode ret = (SCIDeviceOutputMode)sclibPINVOKE.SCIDeviceVolume_outputMode(swigCPtr);
    return ret;
  }
}

}
