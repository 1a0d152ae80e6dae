/*
 * Wraps a native crash-report provider, and each virtual method forwards to one P/Invoke entry
 * point with the stored handle first. Enum and property-bag arguments are converted to an int and
 * a native handle before the call. Managed subclasses can override these virtual methods, and
 * SCICrashReportProviderSwigBase routes native calls into those overrides.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCICrashReportProvider : SCIObj {
  private HandleRef swigCPtr;

  internal SCICrashReportProvider(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCICrashReportProvider) {}

  internal SCICrashReportProvider(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCICrashReportProvider_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCICrashReportProvider obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCICrashReportProvider() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void startCrashReporter(SCICrashReportProjectType projectType) {
    // The enum is passed as its underlying int value.
    sclibPINVOKE.SCICrashReportProvider_startCrashReporter(swigCPtr, (int)projectType);
  }

  public virtual void updateUser(SCIPropertyBag properties) {
    // A null bag becomes a zero handle through getCPtr.
    sclibPINVOKE.SCICrashReportProvider_updateUser(swigCPtr, SCIPropertyBag.getCPtr(properties));
  }

  public virtual void setTag(string tag, string value) {
    sclibPINVOKE.SCICrashReportProvider_setTag(swigCPtr, tag, value);
    // In this class only setTag checks for a pending native exception, and it rethrows that
    // exception after the call returns.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }
  
  public virtual void enableLogging(bool enable)
  {
      sclibPINVOKE.SCICrashReportProvider_enableLogging(swigCPtr, enable);
  }
}

}
