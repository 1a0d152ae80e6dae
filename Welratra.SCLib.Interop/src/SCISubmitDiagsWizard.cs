/*
 * Wraps a native SCIWizard subtype that adds no methods of its own, only the lifetime members and
 * two enums for string IDs and wizard states.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISubmitDiagsWizard : SCIWizard {
  private HandleRef swigCPtr;

  internal SCISubmitDiagsWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISubmitDiagsWizard)) {
  }

  internal SCISubmitDiagsWizard(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISubmitDiagsWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISubmitDiagsWizard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISubmitDiagsWizard() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
  /// <summary>
  /// String IDs start at 1, not 0, and MAX is 4, one past the last ID.
  /// </summary>
  public enum SubmitDiagsWizStringID {
    SUBMITD_STRID_BODY = 1,
    SUBMITD_STRID_BODY_1 = 2,
    SUBMITD_STRID_BODY_2 = 3,
    SUBMITD_STRID_MAX = 4
  };

  public enum SubmitDiagsWizardState {
    /// <summary>
    /// UNKNOWN is -1 and INIT is pinned to 0, so COMPLETE through MAX take the values 1 to 6.
    /// </summary>
    STATE_SUBMITDIAGS_UNKNOWN = -1,
    STATE_SUBMITDIAGS_INIT = 0,
    STATE_SUBMITDIAGS_COMPLETE,
    STATE_SUBMITDIAGS_INTRO,
    STATE_SUBMITDIAGS_SUBMITTING,
    STATE_SUBMITDIAGS_DONE,
    STATE_SUBMITDIAGS_ERROR,
    STATE_SUBMITDIAGS_MAX
  };

}

}
