/*
 * Exposes a native debugging interface: a count of native objects, per-module diagnostic levels,
 * and switches that delay operations, inject network failures, force a crash or simulate discovery
 * errors. Every method passes the stored handle to sclibPINVOKE. Most settings come as set/get
 * pairs over the same native value. Methods that take a string check SWIGPendingException after
 * the call and rethrow what the native side recorded; the others return without that check.
 * getDebugEventManager returns a new owning wrapper around the native event manager.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIDebug : SCIObj {
  private HandleRef swigCPtr;

  internal SCIDebug(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn,  new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIDebug)) {
  }

  /// <summary>
  /// The base gets the pointer as converted by SCIDebug_SWIGUpcast, and swigCPtr keeps the
  /// unconverted one that every call below uses.
  /// </summary>
  internal SCIDebug(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDebug_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDebug obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIDebug() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual int getSCLibObjectCount() {
    int ret = sclibPINVOKE.SCIDebug_getSCLibObjectCount(swigCPtr);
    return ret;
  }

  public virtual int getDiagnosticLevel(string sModuleName) {
    int ret = sclibPINVOKE.SCIDebug_getDiagnosticLevel(swigCPtr, sModuleName);
    // The native call can record an exception instead of throwing across the boundary. This check
    // turns it into a managed throw after the call returns, and ret is discarded when that
    // happens.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setDiagnosticLevel(string sModuleName, int iLevel) {
    sclibPINVOKE.SCIDebug_setDiagnosticLevel(swigCPtr, sModuleName, iLevel);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The delay is passed through as an int in milliseconds. Nothing here checks its range, so
  /// negative values reach native code unchanged.
  /// </summary>
  public virtual void setGlobalOpsDelay(int lDelayInMillisecs) {
    sclibPINVOKE.SCIDebug_setGlobalOpsDelay(swigCPtr, lDelayInMillisecs);
  }

  /// <summary>
  /// Both counts and the operation name go straight to the native side. Because the name is a
  /// string, this method checks for a pending exception; the int-only setters do not.
  /// </summary>
  public virtual void setNetworkIOFailureCondition(int iFailNthOperation, int iFailEverySubsequentNthOperation, string sOperationName) {
    sclibPINVOKE.SCIDebug_setNetworkIOFailureCondition(swigCPtr, iFailNthOperation, iFailEverySubsequentNthOperation, sOperationName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setMaxListenerCountThreshold(int cMaxListeners) {
    sclibPINVOKE.SCIDebug_setMaxListenerCountThreshold(swigCPtr, cMaxListeners);
  }

  public virtual void setZoneGroupMgrState(SCIZoneGroupMgr.ZMState state) {
    // ZMState crosses as its underlying int, and getZoneGroupMgrState casts it back, so the enum's
    // numbering must match the native one.
    sclibPINVOKE.SCIDebug_setZoneGroupMgrState(swigCPtr, (int)state);
  }

  public virtual SCIZoneGroupMgr.ZMState getZoneGroupMgrState() {
    SCIZoneGroupMgr.ZMState ret = (SCIZoneGroupMgr.ZMState)sclibPINVOKE.SCIDebug_getZoneGroupMgrState(swigCPtr);
    return ret;
  }

  public virtual void setConnectErrorGracePeriod(int periodSeconds) {
    sclibPINVOKE.SCIDebug_setConnectErrorGracePeriod(swigCPtr, periodSeconds);
  }

  public virtual int getConnectErrorGracePeriod() {
    int ret = sclibPINVOKE.SCIDebug_getConnectErrorGracePeriod(swigCPtr);
    return ret;
  }

  public virtual void setHHScanEnabled(bool bEnabled) {
    sclibPINVOKE.SCIDebug_setHHScanEnabled(swigCPtr, bEnabled);
  }

  public virtual bool getHHScanEnabled() {
    bool ret = sclibPINVOKE.SCIDebug_getHHScanEnabled(swigCPtr);
    return ret;
  }

  public virtual void setCachedConnectEnabled(bool bEnabled) {
    sclibPINVOKE.SCIDebug_setCachedConnectEnabled(swigCPtr, bEnabled);
  }

  public virtual bool getCachedConnectEnabled() {
    bool ret = sclibPINVOKE.SCIDebug_getCachedConnectEnabled(swigCPtr);
    return ret;
  }

  public virtual void setCloudAssistedDiscEnabled(bool bEnabled) {
    sclibPINVOKE.SCIDebug_setCloudAssistedDiscEnabled(swigCPtr, bEnabled);
  }

  public virtual bool getCloudAssistedDiscEnabled() {
    bool ret = sclibPINVOKE.SCIDebug_getCloudAssistedDiscEnabled(swigCPtr);
    return ret;
  }

  public virtual void forceCrash() {
    sclibPINVOKE.SCIDebug_forceCrash(swigCPtr);
  }

  public virtual void simulateDiscoveryError() {
    sclibPINVOKE.SCIDebug_simulateDiscoveryError(swigCPtr);
  }

  public virtual bool addEmptySwimlane(int emptySwimlaneState) {
    bool ret = sclibPINVOKE.SCIDebug_addEmptySwimlane(swigCPtr, emptySwimlaneState);
    return ret;
  }

  /// <summary>
  /// The native call fills a single int through pArray; nothing here reads or allocates an array.
  /// </summary>
  public virtual void getDebugEmptySwimlanes(out int pArray) {
    sclibPINVOKE.SCIDebug_getDebugEmptySwimlanes(swigCPtr, out pArray);
  }

  public virtual void resetAllDebugEmptySwimlanes() {
    sclibPINVOKE.SCIDebug_resetAllDebugEmptySwimlanes(swigCPtr);
  }

  public virtual uint getDebugEmptySwimlaneCount() {
    uint ret = sclibPINVOKE.SCIDebug_getDebugEmptySwimlaneCount(swigCPtr);
    return ret;
  }

  public virtual SCIDebugEventManager getDebugEventManager() {
    IntPtr cPtr = sclibPINVOKE.SCIDebug_getDebugEventManager(swigCPtr);
    // Every call makes a new wrapper with ownership set, so two calls give two separate
    // SCIDebugEventManager objects.
    SCIDebugEventManager ret = (cPtr == IntPtr.Zero) ? null : new SCIDebugEventManager(cPtr, true);
    return ret;
  }

}

}
