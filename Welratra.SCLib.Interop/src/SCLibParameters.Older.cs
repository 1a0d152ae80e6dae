/*
 * Wraps a native parameters object and reads and writes each of its fields through `sclibPINVOKE`
 * calls that take the stored `HandleRef`. Most string accessors check `SWIGPendingException` after
 * the native call and rethrow anything the native side queued. The bool, int, enum and callback
 * accessors do not check it. Construction with ownership registers the pointer and a destructor
 * delegate with `NativeObjectManager`. Release then goes through one of two paths: `Dispose` calls
 * `CleanupObjectNow` at once, while the finalizer only calls `MarkObjectToBeFreed`. Callback and
 * nested-struct getters return non-owning wrappers. The diagnostic array getters return owning
 * ones.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCLibParameters : Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  /// <summary>
  /// Native address paired with this wrapper; `HandleRef` keeps the wrapper reachable until a
  /// P/Invoke call using it returns. After release it is reset to a zero handle, which is the
  /// signal `Dispose` and `MarkObjectToBeFreed` test for.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for the native object. It is cleared before the
  /// pointer goes to `NativeObjectManager`, so a later `Dispose` or finalizer run does not hand the
  /// same pointer over a second time.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Uses `sclibPINVOKE.delete_SCLibParameters` as the destructor delegate unless a caller supplies
  /// its own through the other constructor.
  /// </summary>
  internal SCLibParameters(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibParameters)) {
  }

  /// <summary>
  /// Registration happens only when `cMemoryOwn` is true. Non-owning views, such as those other
  /// wrappers build from a borrowed pointer, are never registered and never released by this class.
  /// </summary>
  internal SCLibParameters(IntPtr cPtr, bool cMemoryOwn,
      Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cMemoryOwn) {
      Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
  /// call throwing `NullReferenceException`.
  /// </summary>
  internal static HandleRef getCPtr(SCLibParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns `IntPtr.Zero` once `Dispose` or the finalizer has run.
  /// </summary>
  public virtual IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// Releases eagerly. For example, with an owned pointer the first call clears ownership, calls
  /// `CleanupObjectNow` and zeroes the handle. A second call sees the zero handle and does nothing.
  /// </summary>
  public void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero)    {
      if (swigCMemOwn) {
        swigCMemOwn = false;
        Welratra.SCLib.Interop.Utils.NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      // Reset even for non-owning wrappers, so later accessor calls pass a zero pointer rather
      // than an address this wrapper no longer vouches for.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// The finalizer defers to `MarkObjectToBeFreed` rather than cleaning up immediately, leaving the
  /// actual release to `NativeObjectManager`.
  /// </summary>
  ~SCLibParameters() {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed() {
    // The check, clear and reset happen under a lock on this instance. Only this method takes that
    // lock; `Dispose` does not.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero)      {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Welratra.SCLib.Interop.Utils.NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a fresh native object and takes ownership of it, so it is registered for release.
  /// </summary>
  public SCLibParameters() : this(sclibPINVOKE.new_SCLibParameters(), true) {
  }

  /// <summary>
  /// Pattern shared by the string properties: make the native call, then throw any exception the
  /// native side left pending before returning.
  /// </summary>
  public string m_sJFFSRoot { set {
      sclibPINVOKE.SCLibParameters_m_sJFFSRoot_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sJFFSRoot_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sAnacapaConfFilePath { set {
      sclibPINVOKE.SCLibParameters_m_sAnacapaConfFilePath_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sAnacapaConfFilePath_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The bool, int and enum accessors make the native call and return without checking for a
  /// pending exception.
  /// </summary>
  public bool m_bAnacapaUseConfFile { set {
      sclibPINVOKE.SCLibParameters_m_bAnacapaUseConfFile_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bAnacapaUseConfFile_get(swigCPtr);
      return ret;
    } 
  }

  public string m_sResourcesPath { set {
      sclibPINVOKE.SCLibParameters_m_sResourcesPath_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sResourcesPath_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sLanguageID { set {
      sclibPINVOKE.SCLibParameters_m_sLanguageID_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sLanguageID_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sDownloadedResourcesPath { set {
      sclibPINVOKE.SCLibParameters_m_sDownloadedResourcesPath_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sDownloadedResourcesPath_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sOSVersion { set {
      sclibPINVOKE.SCLibParameters_m_sOSVersion_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sOSVersion_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sHostDeviceID { set {
      sclibPINVOKE.SCLibParameters_m_sHostDeviceID_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sHostDeviceID_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sHostMACAddress { set {
      sclibPINVOKE.SCLibParameters_m_sHostMACAddress_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sHostMACAddress_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sHostModel { set {
      sclibPINVOKE.SCLibParameters_m_sHostModel_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sHostModel_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sDeveloperOptions { set {
      sclibPINVOKE.SCLibParameters_m_sDeveloperOptions_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sDeveloperOptions_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool m_bIsTestDevice { set {
      sclibPINVOKE.SCLibParameters_m_bIsTestDevice_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bIsTestDevice_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_bRequiresUnicastAlive { set {
      sclibPINVOKE.SCLibParameters_m_bRequiresUnicastAlive_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bRequiresUnicastAlive_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_bDisableSearchManager { set {
      sclibPINVOKE.SCLibParameters_m_bDisableSearchManager_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bDisableSearchManager_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_bEnableAudibleManager { set {
      sclibPINVOKE.SCLibParameters_m_bEnableAudibleManager_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bEnableAudibleManager_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The setter passes `getCPtr(value)`, so assigning null stores a null native pointer. The getter
  /// builds a new non-owning wrapper on every read, so it is not the same object that was assigned.
  /// </summary>
  public SCLibLogCallback m_pLoggerCB { set {
      sclibPINVOKE.SCLibParameters_m_pLoggerCB_set(swigCPtr, SCLibLogCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pLoggerCB_get(swigCPtr);
      SCLibLogCallback ret = (cPtr == IntPtr.Zero) ? null : new SCLibLogCallback(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Marshalled as an int. The getter casts whatever integer the native field holds, including
  /// values that match no named member.
  /// </summary>
  public AnacapaStdLogEnable m_eAnacapaLogEnable { set {
      sclibPINVOKE.SCLibParameters_m_eAnacapaLogEnable_set(swigCPtr, (int)value);
    } 
    get {
      AnacapaStdLogEnable ret = (AnacapaStdLogEnable)sclibPINVOKE.SCLibParameters_m_eAnacapaLogEnable_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Stored directly in the native field; the value is not range-checked on this side.
  /// </summary>
  public int m_nAnacapaPortSearchAttempts { set {
      sclibPINVOKE.SCLibParameters_m_nAnacapaPortSearchAttempts_set(swigCPtr, value);
    } 
    get {
      int ret = sclibPINVOKE.SCLibParameters_m_nAnacapaPortSearchAttempts_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Passed through unchecked like the other int fields.
  /// </summary>
  public int m_nAnacapaMaxConnections { set {
      sclibPINVOKE.SCLibParameters_m_nAnacapaMaxConnections_set(swigCPtr, value);
    } 
    get {
      int ret = sclibPINVOKE.SCLibParameters_m_nAnacapaMaxConnections_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Same handling as the logger callback: a null value writes a zero pointer, and a zero pointer
  /// reads back as null.
  /// </summary>
  public SCLibAssertionFailureCallback m_pAssertionFailureCB { set {
      sclibPINVOKE.SCLibParameters_m_pAssertionFailureCB_set(swigCPtr, SCLibAssertionFailureCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pAssertionFailureCB_get(swigCPtr);
      SCLibAssertionFailureCallback ret = (cPtr == IntPtr.Zero) ? null : new SCLibAssertionFailureCallback(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Each read wraps the stored pointer in a new non-owning `SCLibCallUIThreadCallback`.
  /// </summary>
  public SCLibCallUIThreadCallback m_pCallUIThreadCB { set {
      sclibPINVOKE.SCLibParameters_m_pCallUIThreadCB_set(swigCPtr, SCLibCallUIThreadCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pCallUIThreadCB_get(swigCPtr);
      SCLibCallUIThreadCallback ret = (cPtr == IntPtr.Zero) ? null : new SCLibCallUIThreadCallback(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The returned wrapper does not own the pointer and holds no reference back to this
  /// `SCLibParameters` instance.
  /// </summary>
  public SCUserInterfaceParameters m_UIParams { set {
      sclibPINVOKE.SCLibParameters_m_UIParams_set(swigCPtr, SCUserInterfaceParameters.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_UIParams_get(swigCPtr);
      SCUserInterfaceParameters ret = (cPtr == IntPtr.Zero) ? null : new SCUserInterfaceParameters(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Unlike the property getters, the result is created with ownership, so the caller's wrapper
  /// registers the array for release. A zero pointer yields null.
  /// </summary>
  public SCIStringArray getDiagnosticFiles() {
    IntPtr cPtr = sclibPINVOKE.SCLibParameters_getDiagnosticFiles(swigCPtr);
    SCIStringArray ret = (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Same ownership rule as `getDiagnosticFiles`: each call returns a separate owning wrapper.
  /// </summary>
  public SCIStringArray getDiagnosticCommands() {
    IntPtr cPtr = sclibPINVOKE.SCLibParameters_getDiagnosticCommands(swigCPtr);
    SCIStringArray ret = (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Returns an owning wrapper, or null when the native call gives a zero pointer.
  /// </summary>
  public SCIStringArray getDiagnosticCommandNames() {
    IntPtr cPtr = sclibPINVOKE.SCLibParameters_getDiagnosticCommandNames(swigCPtr);
    SCIStringArray ret = (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The wrapper returned by the getter does not own the callback pointer.
  /// </summary>
  public SCLibDiagnosticExtraInfoCallback m_pDiagnosticCallback { set {
      sclibPINVOKE.SCLibParameters_m_pDiagnosticCallback_set(swigCPtr, SCLibDiagnosticExtraInfoCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pDiagnosticCallback_get(swigCPtr);
      SCLibDiagnosticExtraInfoCallback ret = (cPtr == IntPtr.Zero) ? null : new SCLibDiagnosticExtraInfoCallback(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Null is written as a zero pointer and read back as null.
  /// </summary>
  public SCLibDiagnosticConsoleLogCallback m_pDiagnosticConsoleLogCallback { set {
      sclibPINVOKE.SCLibParameters_m_pDiagnosticConsoleLogCallback_set(swigCPtr, SCLibDiagnosticConsoleLogCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pDiagnosticConsoleLogCallback_get(swigCPtr);
      SCLibDiagnosticConsoleLogCallback ret = (cPtr == IntPtr.Zero) ? null : new SCLibDiagnosticConsoleLogCallback(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Plain int field forwarded unchecked in both directions.
  /// </summary>
  public int m_nBrowseCacheOverrideValue { set {
      sclibPINVOKE.SCLibParameters_m_nBrowseCacheOverrideValue_set(swigCPtr, value);
    } 
    get {
      int ret = sclibPINVOKE.SCLibParameters_m_nBrowseCacheOverrideValue_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The getter returns a new non-owning wrapper on each read, or null for a zero pointer.
  /// </summary>
  public SCLibTruncatedStringsCallback m_pTruncatedStringsCallback { set {
      sclibPINVOKE.SCLibParameters_m_pTruncatedStringsCallback_set(swigCPtr, SCLibTruncatedStringsCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pTruncatedStringsCallback_get(swigCPtr);
      SCLibTruncatedStringsCallback ret = (cPtr == IntPtr.Zero) ? null : new SCLibTruncatedStringsCallback(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Values are fixed because the enum crosses the native boundary as an int. A native 0 maps to
  /// `AnacapaLogDefault`, 1 to `AnacapaLogEnable` and 2 to `AnacapaLogDisable`.
  /// </summary>
  public enum AnacapaStdLogEnable {
    AnacapaLogDefault = 0,
    AnacapaLogEnable = 1,
    AnacapaLogDisable = 2
  }

}

}
