/*
 * Reports the state of one play queue item, as a State value, and whether that item is the current
 * one. Both methods pass swigCPtr to native calls.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>[SCIPlayQueueItemState.h]</para>
/// <para>Interface for obtaining the state of individual play queue items.</para>
/// </summary>

public class SCIPlayQueueItemState : SCIObj {
  private HandleRef swigCPtr;
  /// <summary>
  /// getState casts the native integer straight to this enum, so these numbers (0, 1, 2) must match
  /// the ones native code returns.
  /// </summary>
  public enum State {
    PQI_STATE_NONE = 0,
    PQI_STATE_PLAYING = 1,
    PQI_STATE_PAUSED = 2
  }
/*Custom Swig Code*/

internal SCIPlayQueueItemState(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIPlayQueueItemState ))
{
}

internal SCIPlayQueueItemState(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPlayQueueItemState_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // The base gets the upcast pointer, and swigCPtr keeps the pointer as given for this class's
    // calls.
    swigCPtr = new HandleRef(this, cPtr);
}

internal static HandleRef getCPtr(SCIPlayQueueItemState obj) {
return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
}
/*Custom Swig Code*/

public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  ~SCIPlayQueueItemState() {
MarkObjectToBeFreed();
  }

  protected override
void MarkObjectToBeFreed() {
base.MarkObjectToBeFreed();
  }
/*Custom Code*/
public virtual SCIPlayQueueItemState.State getState() {
    // The cast does not check the range. A native value such as 3 would come back as an undefined
    // State and would not throw.
    SCIPlayQueueItemState.State ret = (SCIPlayQueueItemState.State)sclibPINVOKE.SCIPlayQueueItemState_getState(swigCPtr);
    return ret;
  }

  public virtual bool isCurrentItem() {
    bool ret = sclibPINVOKE.SCIPlayQueueItemState_isCurrentItem(swigCPtr);
    return ret;
  }

}

}
