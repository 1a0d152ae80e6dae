/*
 * Wraps a native zone group manager object so managed code can query it and create operations on
 * it. The base SCIObj receives an upcast pointer, while this class keeps the original pointer in
 * swigCPtr for its own P/Invoke calls. Instances come from getInterface on a household. The query
 * methods forward straight to native calls. The op-creating methods wrap any non-zero result as an
 * owned object and then rethrow any exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop { 

public class SCIZoneGroupMgr : SCIObj {
  private HandleRef swigCPtr;

  internal SCIZoneGroupMgr(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIZoneGroupMgr)) {
  }

  /// <summary>
  /// The base gets the pointer converted to its own type, while swigCPtr holds the derived pointer
  /// that the SCIZoneGroupMgr native entry points expect.
  /// </summary>
  internal SCIZoneGroupMgr(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIZoneGroupMgr_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(SCIZoneGroupMgr obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer instead of
    // managed code throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

  ~SCIZoneGroupMgr() {
    // The finalizer does not delete the object itself; release is handed to the base class.
    this.MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public static SCIZoneGroupMgr getInterface(SCIHousehold pIfcHolder) {
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroupMgr_getInterface(SCIHousehold.getCPtr(pIfcHolder));
    // A zero pointer means the household has no such interface. Otherwise the wrapper owns the
    // native memory.
    SCIZoneGroupMgr ret = (cPtr == IntPtr.Zero) ? null : new SCIZoneGroupMgr(cPtr, true);
    return ret;
  }

  public virtual SCIZoneGroupMgr.ZMState getState() {
    SCIZoneGroupMgr.ZMState ret = (SCIZoneGroupMgr.ZMState)sclibPINVOKE.SCIZoneGroupMgr_getState(swigCPtr);
    return ret;
  }

  public virtual bool getAllIncompatible() {
    bool ret = sclibPINVOKE.SCIZoneGroupMgr_getAllIncompatible(swigCPtr);
    return ret;
  }

  public virtual bool getAnyIncompatible() {
    bool ret = sclibPINVOKE.SCIZoneGroupMgr_getAnyIncompatible(swigCPtr);
    return ret;
  }

  public virtual bool getAnyVisibleAndCompatible() {
    bool ret = sclibPINVOKE.SCIZoneGroupMgr_getAnyVisibleAndCompatible(swigCPtr);
    return ret;
  }

  public virtual bool getOlderDeviceExists() {
    bool ret = sclibPINVOKE.SCIZoneGroupMgr_getOlderDeviceExists(swigCPtr);
    return ret;
  }

  public virtual SCIOp createAddAndDropDevicesOp(string sGroupID, SCIStringArray pDeviceIDsToAdd, SCIStringArray pDeviceIDsToDrop) {
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroupMgr_createAddAndDropDevicesOp(swigCPtr, sGroupID, SCIStringArray.getCPtr(pDeviceIDsToAdd), SCIStringArray.getCPtr(pDeviceIDsToDrop));
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    // Native errors are recorded as pending rather than thrown across the boundary, and are
    // rethrown here after the call returns.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIActionContext getActionForZoneGroup(string id) {
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroupMgr_getActionForZoneGroup(swigCPtr, id);
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// getState casts the native integer straight to this enum, so member order must match the native
  /// values.
  /// </summary>
  public enum ZMState { ZM_STATE_NORMAL, ZM_STATE_ALL_ZONES_HIDDEN, ZM_STATE_ALL_ZONE_BRIDGES, ZM_STATE_NO_ZONES_FOUND }

}

}
