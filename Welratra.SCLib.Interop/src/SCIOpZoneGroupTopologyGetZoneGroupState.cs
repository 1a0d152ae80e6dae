/*
 * Wraps a native zone group topology operation whose only result, the zone group state, comes back
 * as a string from getZoneGroupState. The class keeps the original native pointer for its own
 * calls and hands the upcast pointer, ownership flag and destructor delegate to SCIOp.
 */
namespace Welratra.SCLib.Interop {
public class SCIOpZoneGroupTopologyGetZoneGroupState : SCIOp {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SCIOpZoneGroupTopologyGetZoneGroupState(global::System.IntPtr cPtr, bool cMemoryOwn)
: this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpZoneGroupTopologyGetZoneGroupState) {
}

internal SCIOpZoneGroupTopologyGetZoneGroupState(global::System.IntPtr cPtr, bool cMemoryOwn,
 Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate)
: base(sclibPINVOKE.SCIOpZoneGroupTopologyGetZoneGroupState_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
  swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
}

internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIOpZoneGroupTopologyGetZoneGroupState obj) {
  return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

  public override global::System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer only calls MarkObjectToBeFreed, which here just forwards to the base, so
  /// releasing the native object is left to the base implementation.
  /// </summary>
  ~SCIOpZoneGroupTopologyGetZoneGroupState() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

public virtual string getZoneGroupState() {
    string ret = sclibPINVOKE.SCIOpZoneGroupTopologyGetZoneGroupState_getZoneGroupState(swigCPtr);
    return ret;
  }
} // End class SCIOpZoneGroupTopologyGetZoneGroupState
} // End namespace Welratra.SCLib.Interop
