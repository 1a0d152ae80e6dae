/*
 * Wraps a native sleep-timer interface that builds operation objects rather than acting directly.
 * One op sets a new duration, which is given as a string, and the other reads back the remaining
 * duration. Each op comes back as a new owning wrapper, or as null when native code returns no
 * pointer.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCINowPlayingSleepTimer : SCIObj {
  private HandleRef swigCPtr;

  internal SCINowPlayingSleepTimer(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINowPlayingSleepTimer)) {}
  internal SCINowPlayingSleepTimer(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINowPlayingSleepTimer_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINowPlayingSleepTimer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	 return swigCPtr.Handle;
  }

  ~SCINowPlayingSleepTimer() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
	 base.MarkObjectToBeFreed();
  }

  public virtual SCIOp createConfigureSleepTimerOp(string sNewSleepTimerDuration) {
    // The duration string is passed to native code as given. Native code may record an exception
    // during the call; it is rethrown after the result is wrapped, so a failed call throws instead
    // of returning the op.
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingSleepTimer_createConfigureSleepTimerOp(swigCPtr, sNewSleepTimerDuration);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOpAVTransportGetRemainingSleepTimerDuration createGetRemainingSleepTimerDurationOp() {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingSleepTimer_createGetRemainingSleepTimerDurationOp(swigCPtr);
    SCIOpAVTransportGetRemainingSleepTimerDuration ret = (cPtr == IntPtr.Zero) ? null : new SCIOpAVTransportGetRemainingSleepTimerDuration(cPtr, true);
    return ret;
  }

}

}
