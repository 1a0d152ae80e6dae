/*
 * Wraps a native operation whose setArgs takes an instance ID and whose getters report the
 * remaining sleep-timer duration as a string and a generation value as a uint. Both getters pass
 * the stored pointer straight to sclibPINVOKE and return the native result unchanged. Starting,
 * cancelling and reading the result code use the methods inherited from SCIOp.
 */
namespace Welratra.SCLib.Interop {
using Welratra.SCLib.Interop.Utils;

using System;
using System.Runtime.InteropServices;

public class SCIOpAVTransportGetRemainingSleepTimerDuration : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpAVTransportGetRemainingSleepTimerDuration(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpAVTransportGetRemainingSleepTimerDuration) {
  }

  /// <summary>
  /// The base gets the upcast pointer and swigCPtr keeps cPtr. cMemoryOwn and the destructor
  /// delegate are handed only to the base.
  /// </summary>
  internal SCIOpAVTransportGetRemainingSleepTimerDuration(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpAVTransportGetRemainingSleepTimerDuration_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOpAVTransportGetRemainingSleepTimerDuration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpAVTransportGetRemainingSleepTimerDuration() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void setArgs(uint ulInstanceID) {
    sclibPINVOKE.SCIOpAVTransportGetRemainingSleepTimerDuration_setArgs(swigCPtr, ulInstanceID);
  }

  /// <summary>
  /// The duration is returned as the string the native side gives, with no parsing here.
  /// </summary>
  public virtual string getRemainingSleepTimerDuration() {
    string ret = sclibPINVOKE.SCIOpAVTransportGetRemainingSleepTimerDuration_getRemainingSleepTimerDuration(swigCPtr);
    return ret;
  }

  public virtual uint getCurrentSleepTimerGeneration() {
    uint ret = sclibPINVOKE.SCIOpAVTransportGetRemainingSleepTimerDuration_getCurrentSleepTimerGeneration(swigCPtr);
    return ret;
  }

}

}
