/*
 * Wraps a native play queue item state, reporting whether the item is the current one and whether
 * it is playing, paused or neither. The class derives from SCIObj, which receives the upcast
 * pointer, ownership flag and destructor delegate, while swigCPtr keeps the original pointer for
 * the two native getters.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIPlayQueueItemState : Welratra.SCLib.Interop.SCIObj {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SCIPlayQueueItemState(global::System.IntPtr cPtr, bool cMemoryOwn)
: this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPlayQueueItemState) {
}

internal SCIPlayQueueItemState(global::System.IntPtr cPtr, bool cMemoryOwn,
 Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate)
: base(sclibPINVOKE.SCIPlayQueueItemState_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
  swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
}

internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIPlayQueueItemState obj) {
  return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

  public override global::System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIPlayQueueItemState() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The member values must match the integers that native code returns, because getState casts
  /// them straight into this enum.
  /// </summary>
  public enum State {
    PQI_STATE_NONE = 0,
    PQI_STATE_PLAYING = 1,
    PQI_STATE_PAUSED = 2
  }

public virtual Welratra.SCLib.Interop.SCIPlayQueueItemState.State getState() {
    // The cast does not check its input. For example, 2 becomes PQI_STATE_PAUSED, but an integer
    // outside 0 to 2 would yield an enum value with no named member.
    Welratra.SCLib.Interop.SCIPlayQueueItemState.State ret = (Welratra.SCLib.Interop.SCIPlayQueueItemState.State)sclibPINVOKE.SCIPlayQueueItemState_getState(swigCPtr);
    return ret;
  }
public virtual bool isCurrentItem() {
    bool ret = sclibPINVOKE.SCIPlayQueueItemState_isCurrentItem(swigCPtr);
    return ret;
  }
} // End class SCIPlayQueueItemState
} // End namespace Welratra.SCLib.Interop
