/*
 * Wraps a native scrobbling-service object behind a HandleRef and forwards each call through
 * sclibPINVOKE. The base SCIObj receives the pointer converted by SCIScrobblingService_SWIGUpcast,
 * while swigCPtr keeps the unconverted pointer that the forwarded calls and getNativeCPtr use. The
 * finalizer hands cleanup to the base through MarkObjectToBeFreed.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIScrobblingService : SCIObj {
  private HandleRef swigCPtr;

  internal SCIScrobblingService(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIScrobblingService) {
  }

  internal SCIScrobblingService(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIScrobblingService_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIScrobblingService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIScrobblingService() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isLoggingEnabled() {
    bool ret = sclibPINVOKE.SCIScrobblingService_isLoggingEnabled(swigCPtr);
    return ret;
  }

  public virtual SCIOp createEnableScrobblingOp(bool bEnableLogging) {
    IntPtr cPtr = sclibPINVOKE.SCIScrobblingService_createEnableScrobblingOp(swigCPtr, bEnableLogging);
    // A zero pointer from native code becomes null; otherwise the new SCIOp is built with
    // cMemoryOwn set to true.
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

}

}
