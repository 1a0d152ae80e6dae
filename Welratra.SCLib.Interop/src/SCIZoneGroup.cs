/*
 * Wraps a native zone group so managed code can read its ID, member devices, areas and display
 * names, query its status flags, and create an end-direct-control-session operation. Every call
 * forwards swigCPtr, the unconverted pointer, to a sclibPINVOKE entry point, while the base SCIObj
 * receives the pointer after SCIZoneGroup_SWIGUpcast. Strings, bools and ints come back directly.
 * Native object results are wrapped with ownership true, or returned as null when the pointer is
 * zero.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIZoneGroup : SCIObj {
  /*! Native handle for this object */
  private HandleRef swigCPtr;

  /// <summary>
  /// Supplies delete_SCIZoneGroup as the destructor delegate; cMemoryOwn passes through unchanged
  /// to the base.
  /// </summary>
  internal SCIZoneGroup(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIZoneGroup)) {
  }

  internal SCIZoneGroup(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIZoneGroup_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // Keeps the derived pointer in a HandleRef bound to this wrapper, so the wrapper stays
    // reachable during each native call that takes it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIZoneGroup obj) {
    // A null group maps to a zero handle, so native calls get a null pointer rather than an
    // exception here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /*! Retrieve the raw native object pointer */
  public override IntPtr getNativeCPtr() {
    // Returns the unconverted pointer held here, not the upcast one held by the base.
    return swigCPtr.Handle;
  }

  ~SCIZoneGroup() {
    // The finalizer only triggers MarkObjectToBeFreed, which forwards to the base.
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getID() {
    return sclibPINVOKE.SCIZoneGroup_getID(swigCPtr);
  }

  public virtual SCIDevice getPrimaryDevice() {
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroup_getPrimaryDevice(swigCPtr);
    // Each call creates a new owning SCIDevice wrapper, so two calls give two separate wrapper
    // objects.
    return (cPtr == IntPtr.Zero) ? null : new SCIDevice(cPtr, true);
  }

  public virtual SCIDevice getDevice(string id) {
    // This is the only method here that checks SWIGPendingException, being the only one with a
    // string argument; the SCIDevice wrapper is built before the check and is not returned if an
    // exception is pending.
    IntPtr ret = sclibPINVOKE.SCIZoneGroup_getDevice(swigCPtr, id);
    SCIDevice retVal = (ret == IntPtr.Zero) ? null : new SCIDevice(ret, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual SCIEnumerator getDevices() {
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroup_getDevices(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual SCIEnumerator getOfflineDevices() {
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroup_getOfflineDevices(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual SCIArray getAreas() {
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroup_getAreas(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIArray(cPtr, true);
  }

  public virtual SCIStringArray getDisplayNames() {
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroup_getDisplayNames(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual SCIArray getDisplayItems() {
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroup_getDisplayItems(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIArray(cPtr, true);
  }

  public virtual string getStatusDisplayDeviceID() {
    return sclibPINVOKE.SCIZoneGroup_getStatusDisplayDeviceID(swigCPtr);
  }

  public virtual bool isCompatible() {
    return sclibPINVOKE.SCIZoneGroup_isCompatible(swigCPtr);
  }

  public virtual bool isSelectable() {
    return sclibPINVOKE.SCIZoneGroup_isSelectable(swigCPtr);
  }

  public virtual bool isGroupable() {
    return sclibPINVOKE.SCIZoneGroup_isGroupable(swigCPtr);
  }

  public virtual bool isQuarantined() {
    return sclibPINVOKE.SCIZoneGroup_isQuarantined(swigCPtr);
  }

  public virtual bool isCompatibleAndVisible() {
    return sclibPINVOKE.SCIZoneGroup_isCompatibleAndVisible(swigCPtr);
  }

  public virtual bool isUnbondedSUB() {
    return sclibPINVOKE.SCIZoneGroup_isUnbondedSUB(swigCPtr);
  }

  public virtual bool isUnconfigured() {
    return sclibPINVOKE.SCIZoneGroup_isUnconfigured(swigCPtr);
  }

  public virtual bool isUnregistered() {
    return sclibPINVOKE.SCIZoneGroup_isUnregistered(swigCPtr);
  }

  public virtual bool isOffline() {
    return sclibPINVOKE.SCIZoneGroup_isOffline(swigCPtr);
  }

  public virtual bool isLoading() {
    return sclibPINVOKE.SCIZoneGroup_isLoading(swigCPtr);
  }

  public virtual bool isBusy() {
    return sclibPINVOKE.SCIZoneGroup_isBusy(swigCPtr);
  }

  public virtual SCIOpAVTransportEndDirectControlSession createEndDirectControlSessionOp() {
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroup_createEndDirectControlSessionOp(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOpAVTransportEndDirectControlSession(cPtr, true);
  }

  public virtual int getNumOfflineDevicesInGroup() {
    // The count comes straight from the native side, and nothing here ties it to the contents of
    // getOfflineDevices.
    return sclibPINVOKE.SCIZoneGroup_getNumOfflineDevicesInGroup(swigCPtr);
  }

  public virtual SCIDevice getHighestOfflineDeviceInGroup() {
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroup_getHighestOfflineDeviceInGroup(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIDevice(cPtr, true);
  }
  public virtual SCIDevice getMasterDevice() {
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroup_getMasterDevice(swigCPtr);
    // Follows the same wrap-or-null rule as getPrimaryDevice, written with an intermediate local.
    SCIDevice ret = (cPtr == IntPtr.Zero) ? null : new SCIDevice(cPtr, true);
    return ret;
  }

}

}
