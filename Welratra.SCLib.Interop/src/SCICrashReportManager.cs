/*
 * Wraps a native crash-report manager that is reached through a static singleton call. Each method
 * forwards to one P/Invoke entry point and passes the stored native handle first. A provider
 * argument is passed as its native handle, and a null provider becomes a zero handle. setTag is
 * the only method here that checks for an exception raised on the native side and rethrows it in
 * managed code.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCICrashReportManager : SCIObj {
  /// <summary>
  /// Pointer used for this class's own native calls; HandleRef keeps this wrapper reachable until
  /// each P/Invoke call returns.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCICrashReportManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCICrashReportManager) {}

  /// <summary>
  /// The base receives the pointer converted by the upcast entry point, while swigCPtr keeps the
  /// unconverted pointer for this class's calls.
  /// </summary>
  internal SCICrashReportManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCICrashReportManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCICrashReportManager obj) {
    // A null wrapper maps to a zero handle, so callers can pass null through to native code
    // without a check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCICrashReportManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public static SCICrashReportManager getSingleton() {
    IntPtr cPtr = sclibPINVOKE.SCICrashReportManager_getSingleton();
    // A zero pointer yields null; any other pointer is wrapped with the ownership flag set to
    // true.
    return (cPtr == IntPtr.Zero) ? null : new SCICrashReportManager(cPtr, true);
  }

  public virtual void startCrashReporter(SCICrashReportProvider provider) {
    sclibPINVOKE.SCICrashReportManager_startCrashReporter(swigCPtr, SCICrashReportProvider.getCPtr(provider));
  }

  public virtual bool isStarted() {
    bool ret = sclibPINVOKE.SCICrashReportManager_isStarted(swigCPtr);
    return ret;
  }

  public virtual void setTag(string tag, string value) {
    sclibPINVOKE.SCICrashReportManager_setTag(swigCPtr, tag, value);
    // Rethrows an exception that native code recorded during the call, so it surfaces to the
    // caller instead of being lost.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
