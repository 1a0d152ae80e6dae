/*
 * Wraps a native zone group manager for .NET callers: each method passes the stored native handle
 * to an sclibPINVOKE entry point and turns any returned pointer into a wrapper that owns it, or
 * into null when the pointer is zero. Code outside the assembly gets instances only through
 * getInterface on a household, because the constructors are internal. The query methods read the
 * manager's state and compatibility flags, and the create methods build operations, actions and
 * string arrays for regrouping devices. Most methods that take strings check for a pending native
 * exception and rethrow it.
 */
namespace Welratra.SCLib.Interop {
  public class SCIZoneGroupMgr : SCIObj {
    /// <summary>
    /// Native pointer to this object as its own type. HandleRef keeps this wrapper reachable while
    /// a native call that uses the handle is running.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    
    internal SCIZoneGroupMgr(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIZoneGroupMgr)) {
    }

    /// <summary>
    /// The base class gets the pointer after the upcast to its own type, while swigCPtr keeps the
    /// original pointer. Calls made through this class therefore use the original address, and
    /// base-class calls use the adjusted one.
    /// </summary>
    internal SCIZoneGroupMgr(global::System.IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate)
        : base(sclibPINVOKE.SCIZoneGroupMgr_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a HandleRef holding IntPtr.Zero, so callers can pass null through to
    /// native code as a null pointer without a null check.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIZoneGroupMgr obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }
    public override System.IntPtr getNativeCPtr() {
        return swigCPtr.Handle;
    }


    /// <summary>
    /// The finalizer runs no native code itself. It defers all cleanup to MarkObjectToBeFreed.
    /// </summary>
    ~SCIZoneGroupMgr() {
        MarkObjectToBeFreed();
    }

    /// <summary>
    /// Only forwards to the base implementation. It stays as an override so a subclass of this
    /// wrapper has a hook in the same place.
    /// </summary>
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

  /// <summary>
  /// Built by casting the integer that getState receives, so member order fixes the values:
  /// ZM_STATE_NORMAL is 0 and ZM_STATE_ALL_ZONE_BRIDGES is 14. Reordering or inserting members
  /// would change what every native value means. An out-of-range native value still casts without
  /// error.
  /// </summary>
  public enum ZMState {
    ZM_STATE_NORMAL,
    ZM_STATE_ALL_ZONES_HIDDEN,
    ZM_STATE_ORPHANED_PLAYERS,
    ZM_STATE_NO_PLAYERS,
    ZM_STATE_NO_ZONES_FOUND,
    ZM_STATE_NO_ZONES_FOUND_WRONG_AP,
    ZM_STATE_NO_ZONES_FOUND_EXISTING_HH,
    ZM_STATE_NO_ZONES_FOUND_UNATTACHED_ZONES,
    ZM_STATE_ALL_UNCONFIGURED,
    ZM_STATE_INSECURE_ACCOUNT,
    ZM_STATE_EOL_NO_UPDATES,
    ZM_STATE_INCOMPATIBLE,
    ZM_STATE_GUEST_LC,
    ZM_STATE_UPDATING,
    ZM_STATE_ALL_ZONE_BRIDGES
  }

    /// <summary>
    /// A null household is passed as a zero handle. A zero result becomes null instead of a
    /// wrapper, and any wrapper returned owns the native object (cMemoryOwn is true).
    /// </summary>
    public static SCIZoneGroupMgr getInterface(SCIHousehold pIfcHolder) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIZoneGroupMgr_getInterface(SCIHousehold.getCPtr(pIfcHolder));
      return (cPtr == global::System.IntPtr.Zero) ? null : new SCIZoneGroupMgr(cPtr, true);
    }

    public virtual bool isInCrossVersionMode() {
      bool ret = sclibPINVOKE.SCIZoneGroupMgr_isInCrossVersionMode(swigCPtr);
      return ret;
    }

    public virtual bool isFullyCompatible() {
      bool ret = sclibPINVOKE.SCIZoneGroupMgr_isFullyCompatible(swigCPtr);
      return ret;
    }

    public virtual bool getAllowUpdates() {
      bool ret = sclibPINVOKE.SCIZoneGroupMgr_getAllowUpdates(swigCPtr);
      return ret;
    }

    /// <summary>
    /// The native call returns an integer that is cast straight to ZMState with no range check. For
    /// example, 2 becomes ZM_STATE_ORPHANED_PLAYERS.
    /// </summary>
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

    public virtual bool getOlderCompatibleDeviceExists() {
      bool ret = sclibPINVOKE.SCIZoneGroupMgr_getOlderCompatibleDeviceExists(swigCPtr);
      return ret;
    }

    public virtual bool getNewerDeviceExists() {
      bool ret = sclibPINVOKE.SCIZoneGroupMgr_getNewerDeviceExists(swigCPtr);
      return ret;
    }

    public virtual bool hasNoPlayers() {
      bool ret = sclibPINVOKE.SCIZoneGroupMgr_hasNoPlayers(swigCPtr);
      return ret;
    }

    public virtual void allowSomeIncompatibleDevices(bool bAllow) {
      sclibPINVOKE.SCIZoneGroupMgr_allowSomeIncompatibleDevices(swigCPtr, bAllow);
    }

    /// <summary>
    /// The wrapper for the result is built before the pending-exception check. If a native error
    /// was recorded during the call, the method throws instead of returning that wrapper.
    /// </summary>
    public virtual SCIOp createSetGroupMembersOp(string sGroupID, SCIStringArray pDeviceIDs, SCIStringArray pAreaIDs, bool bReportGrouping) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIZoneGroupMgr_createSetGroupMembersOp__SWIG_0(swigCPtr, sGroupID, SCIStringArray.getCPtr(pDeviceIDs), SCIStringArray.getCPtr(pAreaIDs), bReportGrouping);
      SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Has no bReportGrouping argument and calls a separate native entry point, so whether grouping
    /// is reported is left to the native side.
    /// </summary>
    public virtual SCIOp createSetGroupMembersOp(string sGroupID, SCIStringArray pDeviceIDs, SCIStringArray pAreaIDs) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIZoneGroupMgr_createSetGroupMembersOp__SWIG_1(swigCPtr, sGroupID, SCIStringArray.getCPtr(pDeviceIDs), SCIStringArray.getCPtr(pAreaIDs));
      SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual SCIActionContext createSetGroupMembersAction(string sGroupID, SCIStringArray pDeviceIDs, SCIStringArray pAreaIDs) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIZoneGroupMgr_createSetGroupMembersAction(swigCPtr, sGroupID, SCIStringArray.getCPtr(pDeviceIDs), SCIStringArray.getCPtr(pAreaIDs));
      SCIActionContext ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes the same group, device and area arguments as createSetGroupMembersOp, but returns a
    /// string array from the native side and builds no operation.
    /// </summary>
    public virtual SCIStringArray groupsForProposedDevices(string sGroupID, SCIStringArray pDeviceIDs, SCIStringArray pAreaIDs) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIZoneGroupMgr_groupsForProposedDevices(swigCPtr, sGroupID, SCIStringArray.getCPtr(pDeviceIDs), SCIStringArray.getCPtr(pAreaIDs));
      SCIStringArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual SCIActionContext getActionForZoneGroup(string groupID) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIZoneGroupMgr_getActionForZoneGroup(swigCPtr, groupID);
      SCIActionContext ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike the methods that take strings, this one does not check for a pending native exception
    /// after the call.
    /// </summary>
    public virtual SCIPropertyBag createLimitedConnectivityPropertyBag() {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIZoneGroupMgr_createLimitedConnectivityPropertyBag(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    }

    public virtual SCIEnumerator getLimitedConnectivityMoreOptionActionDescriptors() {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIZoneGroupMgr_getLimitedConnectivityMoreOptionActionDescriptors(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    }

    /// <summary>
    /// Passes a null bag as a zero pointer. Any data is written into the bag the caller supplies,
    /// and nothing is returned.
    /// </summary>
    public virtual void addZoneManagerStateToReportingData(SCIPropertyBag pProps) {
      sclibPINVOKE.SCIZoneGroupMgr_addZoneManagerStateToReportingData(swigCPtr, SCIPropertyBag.getCPtr(pProps));
    }

    /// <summary>
    /// Returns a string array rather than a single string. The result is null when the native side
    /// returns a zero pointer.
    /// </summary>
    public virtual SCIStringArray getZoneGroupNameForID(string sGroupID) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIZoneGroupMgr_getZoneGroupNameForID(swigCPtr, sGroupID);
      SCIStringArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual SCIEnumerator getLimitedConnectivityActions() {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIZoneGroupMgr_getLimitedConnectivityActions(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    }

    /// <summary>
    /// The sink is passed by its native pointer, so a null sink is sent as a zero pointer. To
    /// detach, pass the same sink object to unsubscribe.
    /// </summary>
    public virtual void subscribe(SCIEventSink pEventSink) {
      sclibPINVOKE.SCIZoneGroupMgr_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
    }

    public virtual void unsubscribe(SCIEventSink pEventSink) {
      sclibPINVOKE.SCIZoneGroupMgr_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
    }
  public virtual bool getOlderDeviceExists() {
    bool ret = sclibPINVOKE.SCIZoneGroupMgr_getOlderDeviceExists(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The group ID and the add and drop arrays go to native code in one call. A zero result gives
  /// null, and a pending native exception is thrown after the wrapper is built.
  /// </summary>
  public virtual SCIOp createAddAndDropDevicesOp(string sGroupID, SCIStringArray pDeviceIDsToAdd, SCIStringArray pDeviceIDsToDrop) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCIZoneGroupMgr_createAddAndDropDevicesOp(swigCPtr, sGroupID, SCIStringArray.getCPtr(pDeviceIDsToAdd), SCIStringArray.getCPtr(pDeviceIDsToDrop));
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  }
}
