/*
 * Wraps a native operation that reports a remaining sleep-timer duration as a string and a timer
 * generation as an unsigned number. setArgs takes an instance ID; both getters read the native
 * object on every call, with the same pointer handling and finalization as the other operation
 * wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpAVTransportGetRemainingSleepTimerDuration : SCIOp {
  private HandleRef swigCPtr;

  /// <summary>
  /// Supplies this type's native delete function as the destructor, then defers to the
  /// three-argument constructor.
  /// </summary>
  internal SCIOpAVTransportGetRemainingSleepTimerDuration(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpAVTransportGetRemainingSleepTimerDuration)) {
  }

  internal SCIOpAVTransportGetRemainingSleepTimerDuration(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpAVTransportGetRemainingSleepTimerDuration_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static new HandleRef getCPtr(SCIOpAVTransportGetRemainingSleepTimerDuration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpAVTransportGetRemainingSleepTimerDuration() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getRemainingSleepTimerDuration() {
    string ret = sclibPINVOKE.SCIOpAVTransportGetRemainingSleepTimerDuration_getRemainingSleepTimerDuration(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The generation is returned as the native uint with no conversion.
  /// </summary>
  public virtual uint getCurrentSleepTimerGeneration() {
    uint ret = sclibPINVOKE.SCIOpAVTransportGetRemainingSleepTimerDuration_getCurrentSleepTimerGeneration(swigCPtr);
    return ret;
  }
  public virtual void setArgs(uint ulInstanceID) {
    sclibPINVOKE.SCIOpAVTransportGetRemainingSleepTimerDuration_setArgs(swigCPtr, ulInstanceID);
  }

}
}
