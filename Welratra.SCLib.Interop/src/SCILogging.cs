/*
 * Wraps the native logging singleton. It fetches the singleton, registers a provider with it, and
 * reads or sets two separate log levels, converting Level to and from int at each native call.
 */
using System;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCILogging : SCIObj {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SCILogging(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCILogging) {
  }

  internal SCILogging(global::System.IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILogging_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCILogging obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public override global::System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCILogging() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Each call builds a new wrapper with cMemoryOwn true around the returned pointer. A zero
  /// pointer gives null.
  /// </summary>
  public static SCILogging getSingleton() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCILogging_getSingleton();
    return (cPtr == global::System.IntPtr.Zero) ? null : new SCILogging(cPtr, true);
  }

  /// <summary>
  /// A null provider is sent as IntPtr.Zero through getCPtr.
  /// </summary>
  public virtual void registerProvider(SCILoggingProvider provider) {
    sclibPINVOKE.SCILogging_registerProvider(swigCPtr, SCILoggingProvider.getCPtr(provider));
  }

  public virtual SCILogging.Level getAppLevel() {
    // The native int is cast to Level without a range check.
    SCILogging.Level ret = (SCILogging.Level)sclibPINVOKE.SCILogging_getAppLevel(swigCPtr);
    return ret;
  }

  public virtual void setAppLevel(SCILogging.Level level) {
    sclibPINVOKE.SCILogging_setAppLevel(swigCPtr, (int)level);
  }

  public virtual SCILogging.Level getFlutterLevel() {
    SCILogging.Level ret = (SCILogging.Level)sclibPINVOKE.SCILogging_getFlutterLevel(swigCPtr);
    return ret;
  }

  public virtual void setFlutterLevel(SCILogging.Level level) {
    sclibPINVOKE.SCILogging_setFlutterLevel(swigCPtr, (int)level);
  }

  /// <summary>
  /// The members take the values 0 to 6 in order, from LEVEL_DEFAULT at 0 to LEVEL_VERBOSE at 6. A
  /// native int outside this range still casts to Level without an error.
  /// </summary>
  public enum Level {
    LEVEL_DEFAULT,
    LEVEL_CRITICAL,
    LEVEL_ERROR,
    LEVEL_WARNING,
    LEVEL_INFORMATIVE,
    LEVEL_DEBUG,
    LEVEL_VERBOSE
  }

}

}
