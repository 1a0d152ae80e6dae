/*
 * Wraps a native logging provider. It has the same two pairs of level getters and setters as
 * SCILogging, but each one forwards to the provider's own native functions, with Level passed as
 * int.
 */
using System;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCILoggingProvider : SCIObj {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SCILoggingProvider(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCILoggingProvider) {
  }

  internal SCILoggingProvider(global::System.IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILoggingProvider_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null provider gives a HandleRef with IntPtr.Zero, which is what SCILogging.registerProvider
  /// passes on in that case.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCILoggingProvider obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public override global::System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCILoggingProvider() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCILogging.Level getAppLevel() {
    // The int returned by native code is cast to Level with no range check.
    SCILogging.Level ret = (SCILogging.Level)sclibPINVOKE.SCILoggingProvider_getAppLevel(swigCPtr);
    return ret;
  }

  public virtual void setAppLevel(SCILogging.Level level) {
    // The level is sent as its underlying int, for example LEVEL_DEBUG as 5.
    sclibPINVOKE.SCILoggingProvider_setAppLevel(swigCPtr, (int)level);
  }

  public virtual SCILogging.Level getFlutterLevel() {
    SCILogging.Level ret = (SCILogging.Level)sclibPINVOKE.SCILoggingProvider_getFlutterLevel(swigCPtr);
    return ret;
  }

  public virtual void setFlutterLevel(SCILogging.Level level) {
    sclibPINVOKE.SCILoggingProvider_setFlutterLevel(swigCPtr, (int)level);
  }

}

}
