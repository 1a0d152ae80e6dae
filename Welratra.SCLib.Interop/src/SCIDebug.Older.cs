/*
 * Wraps a native debug object that exposes an object count and test controls. These cover
 * per-module diagnostic levels, a global delay for operations, induced network I/O failures and a
 * listener-count threshold. Each method forwards directly to the native side.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIDebug : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and the default native delete entry point.
  /// </summary>
  internal SCIDebug(IntPtr cPtr, bool cMemoryOwn) : base(sclibPINVOKE.SCIDebug_SWIGUpcast(cPtr), cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIDebug)) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal SCIDebug(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDebug_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDebug obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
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

  public virtual void setDiagnosticLevel(string sModuleName, int iLevel) {
    sclibPINVOKE.SCIDebug_setDiagnosticLevel(swigCPtr, sModuleName, iLevel);
    // A native error is stored as pending and rethrown here, so a failure in this call surfaces as
    // a managed exception.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setGlobalOpsDelay(int lDelayInMillisecs) {
    sclibPINVOKE.SCIDebug_setGlobalOpsDelay(swigCPtr, lDelayInMillisecs);
  }

  public virtual void setNetworkIOFailureCondition(int iFailNthOperation, int iFailEverySubsequentNthOperation, string sOperationName) {
    // The two counts and the operation name are passed unchanged; no range checks happen on the
    // managed side.
    sclibPINVOKE.SCIDebug_setNetworkIOFailureCondition(swigCPtr, iFailNthOperation, iFailEverySubsequentNthOperation, sOperationName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setMaxListenerCountThreshold(int cMaxListeners) {
    sclibPINVOKE.SCIDebug_setMaxListenerCountThreshold(swigCPtr, cMaxListeners);
  }
}
}
