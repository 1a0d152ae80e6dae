/*
 * Wraps a native parameters object so managed code can read and write its fields through
 * sclibPINVOKE calls, each given the HandleRef held in swigCPtr. Construction either allocates a
 * new native object and takes ownership, or adopts an existing pointer with a chosen ownership
 * flag; owned pointers are registered with NativeObjectManager together with a destructor
 * delegate. Release happens either at once through Dispose, which asks the manager to clean up
 * immediately, or through the finalizer, which only marks the pointer for a later free; both clear
 * the ownership flag and zero the handle, so this wrapper releases a pointer at most once. String
 * accessors and the developer option methods rethrow any exception the native side left pending,
 * while the bool, int, enum and object accessors do not check.
 */
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds one native pointer and an ownership flag. Every member below forwards to a native accessor
/// with that pointer, so all state lives on the native side and nothing is cached in this wrapper.
/// </summary>
public class SCLibParameters : NativeObjectWrapper {
  /// <summary>
  /// HandleRef pairs the pointer with this wrapper, so the wrapper cannot be collected, and its
  /// finalizer cannot run, while a platform invoke call that received it is still executing. It is
  /// replaced by a zero handle once the object is released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for freeing the native object. Dispose and
  /// MarkObjectToBeFreed set it false before releasing, so a second release path finds nothing to
  /// do.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing pointer with delete_SCLibParameters as the destructor. With cMemoryOwn
  /// false the pointer is never registered, and this wrapper never frees it.
  /// </summary>
  internal SCLibParameters(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCLibParameters) {}

  /// <summary>
  /// The destructor delegate reaches NativeObjectManager only when cMemoryOwn is true, so for a
  /// borrowed pointer passed with false the delegate is ignored.
  /// </summary>
  internal SCLibParameters(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    
    if (cMemoryOwn) {
      NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null argument yields a zero handle,
  /// which the native side receives as a null pointer, and a released object yields its already
  /// zeroed handle in the same way.
  /// </summary>
  internal static HandleRef getCPtr(SCLibParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the raw pointer, or IntPtr.Zero once Dispose or the finalizer has cleared it.
  /// </summary>
  public virtual IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// Frees an owned native object immediately. Calling it again, or calling it on a non-owning
  /// wrapper, only clears the handle, because the ownership flag is already false.
  /// </summary>
  public void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        // The flag is cleared before the cleanup call, so if the finalizer runs later it cannot
        // hand the same pointer to the manager a second time.
        swigCMemOwn = false;
        NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      
      // With the handle zeroed, later accessor calls pass a null pointer, and the finalizer's
      // MarkObjectToBeFreed skips its whole body.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs on the finalizer thread and only marks the pointer through NativeObjectManager instead of
  /// destroying the native object here.
  /// </summary>
  ~SCLibParameters() {
    MarkObjectToBeFreed();
  }

  /// <summary>
  /// Virtual so derived wrappers can extend the release step. The lock on this instance makes the
  /// ownership check, the flag reset and the handle reset happen together for concurrent callers of
  /// this method.
  /// </summary>
  protected virtual void MarkObjectToBeFreed() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
        }
        // The handle is zeroed even for a non-owning wrapper, so it stops referring to memory it
        // never controlled.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Allocates a fresh native object and owns it, so it is registered with delete_SCLibParameters
  /// and freed on Dispose or after finalization.
  /// </summary>
  public SCLibParameters() : this(sclibPINVOKE.new_SCLibParameters(), true) {
  }

  /// <summary>
  /// Every string property follows one pattern: the native setter or getter runs first, then
  /// SWIGPendingException is checked and any exception the native call recorded is rethrown before
  /// the value is returned.
  /// </summary>
  public string m_sJFFSRoot {
    set {
      sclibPINVOKE.SCLibParameters_m_sJFFSRoot_set(swigCPtr, value);
      // Checking right after the call ties the thrown exception to this property access rather
      // than to a later, unrelated call.
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sJFFSRoot_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sAnacapaConfFilePath {
    set {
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
  /// Bool, int and enum accessors skip the pending-exception check, so nothing recorded by these
  /// native calls is raised here.
  /// </summary>
  public bool m_bAnacapaUseConfFile {
    set {
      sclibPINVOKE.SCLibParameters_m_bAnacapaUseConfFile_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bAnacapaUseConfFile_get(swigCPtr);
      return ret;
    } 
  }

  public string m_sResourcesPath {
    set {
      sclibPINVOKE.SCLibParameters_m_sResourcesPath_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sResourcesPath_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sLanguageID {
    set {
      sclibPINVOKE.SCLibParameters_m_sLanguageID_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sLanguageID_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sEulaLanguage {
    set {
      sclibPINVOKE.SCLibParameters_m_sEulaLanguage_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sEulaLanguage_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sDefaultCountryCode {
    set {
      sclibPINVOKE.SCLibParameters_m_sDefaultCountryCode_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sDefaultCountryCode_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sDownloadedResourcesPath {
    set {
      sclibPINVOKE.SCLibParameters_m_sDownloadedResourcesPath_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sDownloadedResourcesPath_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sSessionUUID {
    set {
      sclibPINVOKE.SCLibParameters_m_sSessionUUID_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sSessionUUID_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sOSVersion {
    set {
      sclibPINVOKE.SCLibParameters_m_sOSVersion_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sOSVersion_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The setter passes getCPtr(value), so assigning null stores a null pointer natively.
  /// </summary>
  public SWIGTYPE_p_SCPtrT_SCIVersion_t m_pOSVersion {
    set {
      sclibPINVOKE.SCLibParameters_m_pOSVersion_set(swigCPtr, SWIGTYPE_p_SCPtrT_SCIVersion_t.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pOSVersion_get(swigCPtr);
      // Object getters wrap the pointer with cMemoryOwn false: the wrapper is not registered with
      // NativeObjectManager, so disposing it leaves the native object alone. A null native pointer
      // comes back as null, and each read builds a new wrapper, so two reads are never the same
      // reference.
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_SCPtrT_SCIVersion_t(cPtr, false);
    } 
  }

  public string m_sHostDeviceID {
    set {
      sclibPINVOKE.SCLibParameters_m_sHostDeviceID_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sHostDeviceID_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sHostMACAddress {
    set {
      sclibPINVOKE.SCLibParameters_m_sHostMACAddress_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sHostMACAddress_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sHostHardware {
    set {
      sclibPINVOKE.SCLibParameters_m_sHostHardware_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sHostHardware_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sHostModel {
    set {
      sclibPINVOKE.SCLibParameters_m_sHostModel_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sHostModel_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sHostDeviceDisplayName {
    set {
      sclibPINVOKE.SCLibParameters_m_sHostDeviceDisplayName_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sHostDeviceDisplayName_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sHostDeviceArch {
    set {
      sclibPINVOKE.SCLibParameters_m_sHostDeviceArch_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sHostDeviceArch_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The enum crosses as an int. The getter casts any integer back, so a native value with no named
  /// SCGender member still comes through as an unnamed enum value instead of failing.
  /// </summary>
  public SCGender m_hostGender {
    set {
      sclibPINVOKE.SCLibParameters_m_hostGender_set(swigCPtr, (int)value);
    } 
    get {
      SCGender ret = (SCGender)sclibPINVOKE.SCLibParameters_m_hostGender_get(swigCPtr);
      return ret;
    } 
  }

  public string m_sDeveloperOptions {
    set {
      sclibPINVOKE.SCLibParameters_m_sDeveloperOptions_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sDeveloperOptions_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Sends the option text to native code and rethrows a pending exception. How options are matched
  /// and stored is decided on the native side.
  /// </summary>
  public bool hasDeveloperOption(string sOption) {
    bool ret = sclibPINVOKE.SCLibParameters_hasDeveloperOption(swigCPtr, sOption);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Changes only native state; a later hasDeveloperOption call reads from there, since this
  /// wrapper keeps no copy.
  /// </summary>
  public void addDeveloperOption(string sOption) {
    sclibPINVOKE.SCLibParameters_addDeveloperOption(swigCPtr, sOption);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same shape as addDeveloperOption: native call, then the pending-exception check.
  /// </summary>
  public void removeDeveloperOption(string sOption) {
    sclibPINVOKE.SCLibParameters_removeDeveloperOption(swigCPtr, sOption);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool m_bIsTestDevice {
    set {
      sclibPINVOKE.SCLibParameters_m_bIsTestDevice_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bIsTestDevice_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_bRequiresUnicastAlive {
    set {
      sclibPINVOKE.SCLibParameters_m_bRequiresUnicastAlive_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bRequiresUnicastAlive_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_bEnableSearchManager {
    set {
      sclibPINVOKE.SCLibParameters_m_bEnableSearchManager_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bEnableSearchManager_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_bCanNavigateToNetworkSettings {
    set {
      sclibPINVOKE.SCLibParameters_m_bCanNavigateToNetworkSettings_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bCanNavigateToNetworkSettings_get(swigCPtr);
      return ret;
    } 
  }

  public SCLibLogCallback m_pLoggerCB {
    set {
      // Only the pointer reaches native code. This setter keeps no managed reference to value, so
      // the caller decides how long that wrapper, and any native object it owns, stays alive.
      sclibPINVOKE.SCLibParameters_m_pLoggerCB_set(swigCPtr, SCLibLogCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pLoggerCB_get(swigCPtr);
      // A non-owning wrapper, like the other object getters; an unset callback reads back as null.
      return (cPtr == IntPtr.Zero) ? null : new SCLibLogCallback(cPtr, false);
    } 
  }

  public AnacapaStdLogEnable m_eAnacapaLogEnable {
    set {
      // Sent as the enum's integer: 0 for AnacapaLogDefault, 1 for AnacapaLogEnable and 2 for
      // AnacapaLogDisable, following the declaration order of the nested enum below.
      sclibPINVOKE.SCLibParameters_m_eAnacapaLogEnable_set(swigCPtr, (int)value);
    } 
    get {
      AnacapaStdLogEnable ret = (AnacapaStdLogEnable)sclibPINVOKE.SCLibParameters_m_eAnacapaLogEnable_get(swigCPtr);
      return ret;
    } 
  }

  public int m_nAnacapaPortSearchAttempts {
    set {
      // The int passes through unchanged. No range check is made here, so zero or negative values
      // reach native code as given.
      sclibPINVOKE.SCLibParameters_m_nAnacapaPortSearchAttempts_set(swigCPtr, value);
    } 
    get {
      int ret = sclibPINVOKE.SCLibParameters_m_nAnacapaPortSearchAttempts_get(swigCPtr);
      return ret;
    } 
  }

  public int m_nAnacapaMaxConnections {
    set {
      // Same pass-through as the attempts count: no validation on the managed side.
      sclibPINVOKE.SCLibParameters_m_nAnacapaMaxConnections_set(swigCPtr, value);
    } 
    get {
      int ret = sclibPINVOKE.SCLibParameters_m_nAnacapaMaxConnections_get(swigCPtr);
      return ret;
    } 
  }

  public SCLibAssertionFailureCallback m_pAssertionFailureCB {
    set {
      // Null clears the native callback pointer, following the getCPtr rule.
      sclibPINVOKE.SCLibParameters_m_pAssertionFailureCB_set(swigCPtr, SCLibAssertionFailureCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pAssertionFailureCB_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SCLibAssertionFailureCallback(cPtr, false);
    } 
  }

  public SCLibCallUIThreadCallback m_pCallUIThreadCB {
    set {
      // As with the other callbacks, only the pointer is stored; the managed wrapper is not
      // retained by this object.
      sclibPINVOKE.SCLibParameters_m_pCallUIThreadCB_set(swigCPtr, SCLibCallUIThreadCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pCallUIThreadCB_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SCLibCallUIThreadCallback(cPtr, false);
    } 
  }

  public SCUserInterfaceParameters m_UIParams {
    set {
      // Assigns a nested parameters object by pointer; the getter later returns a non-owning
      // wrapper around whatever pointer the native side reports.
      sclibPINVOKE.SCLibParameters_m_UIParams_set(swigCPtr, SCUserInterfaceParameters.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_UIParams_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SCUserInterfaceParameters(cPtr, false);
    } 
  }

  /// <summary>
  /// Unlike the property getters, this wraps the result with cMemoryOwn true, so the returned
  /// SCIStringArray is registered for destruction and the caller owns it and should dispose it when
  /// done. Returns null when native code returns a null pointer.
  /// </summary>
  public SCIStringArray getDiagnosticFiles() {
    IntPtr cPtr = sclibPINVOKE.SCLibParameters_getDiagnosticFiles(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  /// <summary>
  /// Same ownership rule as getDiagnosticFiles: each call yields a new owned array.
  /// </summary>
  public SCIStringArray getDiagnosticCommands() {
    IntPtr cPtr = sclibPINVOKE.SCLibParameters_getDiagnosticCommands(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  /// <summary>
  /// Also owned by the caller; the names array is fetched by its own native call, separate from
  /// getDiagnosticCommands.
  /// </summary>
  public SCIStringArray getDiagnosticCommandNames() {
    IntPtr cPtr = sclibPINVOKE.SCLibParameters_getDiagnosticCommandNames(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public SCLibDiagnosticExtraInfoCallback m_pDiagnosticCallback {
    set {
      // Non-owning on read, unlike the diagnostic arrays above, so disposing the result does not
      // free the callback.
      sclibPINVOKE.SCLibParameters_m_pDiagnosticCallback_set(swigCPtr, SCLibDiagnosticExtraInfoCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pDiagnosticCallback_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SCLibDiagnosticExtraInfoCallback(cPtr, false);
    } 
  }

  public SCLibDiagnosticConsoleLogCallback m_pDiagnosticConsoleLogCallback {
    set {
      sclibPINVOKE.SCLibParameters_m_pDiagnosticConsoleLogCallback_set(swigCPtr, SCLibDiagnosticConsoleLogCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pDiagnosticConsoleLogCallback_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SCLibDiagnosticConsoleLogCallback(cPtr, false);
    } 
  }

  /// <summary>
  /// A plain int with no managed-side validation.
  /// </summary>
  public int m_nBrowseCacheOverrideValue {
    set {
      sclibPINVOKE.SCLibParameters_m_nBrowseCacheOverrideValue_set(swigCPtr, value);
    } 
    get {
      int ret = sclibPINVOKE.SCLibParameters_m_nBrowseCacheOverrideValue_get(swigCPtr);
      return ret;
    } 
  }

  public SCLibTruncatedStringsCallback m_pTruncatedStringsCallback {
    set {
      // Stores the callback pointer only; null clears it.
      sclibPINVOKE.SCLibParameters_m_pTruncatedStringsCallback_set(swigCPtr, SCLibTruncatedStringsCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pTruncatedStringsCallback_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SCLibTruncatedStringsCallback(cPtr, false);
    } 
  }

  public SCLibPlatformStringCallback m_pPlatformStringCallback {
    set {
      sclibPINVOKE.SCLibParameters_m_pPlatformStringCallback_set(swigCPtr, SCLibPlatformStringCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pPlatformStringCallback_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SCLibPlatformStringCallback(cPtr, false);
    } 
  }

  public SCLibSonarCallback m_pSonarCallback {
    set {
      sclibPINVOKE.SCLibParameters_m_pSonarCallback_set(swigCPtr, SCLibSonarCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pSonarCallback_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SCLibSonarCallback(cPtr, false);
    } 
  }

  public SCIUINotificationsDelegate m_pUINotificationsDelegate {
    set {
      // The delegate object is passed by pointer, and a later read wraps that pointer without
      // taking ownership.
      sclibPINVOKE.SCLibParameters_m_pUINotificationsDelegate_set(swigCPtr, SCIUINotificationsDelegate.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pUINotificationsDelegate_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SCIUINotificationsDelegate(cPtr, false);
    } 
  }

  public SCIPlatformDateTimeProvider m_pPlatformDateTimeProvider {
    set {
      sclibPINVOKE.SCLibParameters_m_pPlatformDateTimeProvider_set(swigCPtr, SCIPlatformDateTimeProvider.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pPlatformDateTimeProvider_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SCIPlatformDateTimeProvider(cPtr, false);
    } 
  }

  public SCISavedDataProvider m_pSavedDataProvider {
    set {
      // As with every provider property, reading returns a new non-owning wrapper, or null when
      // the native pointer is null.
      sclibPINVOKE.SCLibParameters_m_pSavedDataProvider_set(swigCPtr, SCISavedDataProvider.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pSavedDataProvider_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SCISavedDataProvider(cPtr, false);
    } 
  }

  public string m_sInteropUriScheme {
    set {
      sclibPINVOKE.SCLibParameters_m_sInteropUriScheme_set(swigCPtr, value);
      // Strings, URI schemes included, use the same pending-exception check as the other string
      // properties.
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sInteropUriScheme_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string m_sAppStoreURL {
    set {
      sclibPINVOKE.SCLibParameters_m_sAppStoreURL_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCLibParameters_m_sAppStoreURL_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SCLibArpCacheCallback m_pArpCacheCallback {
    set {
      sclibPINVOKE.SCLibParameters_m_pArpCacheCallback_set(swigCPtr, SCLibArpCacheCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pArpCacheCallback_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SCLibArpCacheCallback(cPtr, false);
    } 
  }

  public SCLibCustomSubWizardCallback m_pCustomSubWizardCallback {
    set {
      sclibPINVOKE.SCLibParameters_m_pCustomSubWizardCallback_set(swigCPtr, SCLibCustomSubWizardCallback.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pCustomSubWizardCallback_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SCLibCustomSubWizardCallback(cPtr, false);
    } 
  }

  public SCLibDelegateFactory m_pSCLibDelegateFactory {
    set {
      // Even the delegate factory is stored by pointer only; this object holds no managed
      // reference to it.
      sclibPINVOKE.SCLibParameters_m_pSCLibDelegateFactory_set(swigCPtr, SCLibDelegateFactory.getCPtr(value));
    } 
    get {
      IntPtr cPtr = sclibPINVOKE.SCLibParameters_m_pSCLibDelegateFactory_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SCLibDelegateFactory(cPtr, false);
    } 
  }

  public bool m_bAllowCachedConnect {
    set {
      // The bool crosses directly, with no pending-exception check.
      sclibPINVOKE.SCLibParameters_m_bAllowCachedConnect_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bAllowCachedConnect_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_bAllowHHScan {
    set {
      sclibPINVOKE.SCLibParameters_m_bAllowHHScan_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bAllowHHScan_get(swigCPtr);
      return ret;
    } 
  }

  public bool m_bAllowCloudAssistedDiscovery {
    set {
      sclibPINVOKE.SCLibParameters_m_bAllowCloudAssistedDiscovery_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bAllowCloudAssistedDiscovery_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Declared inside the class, so outside code names it SCLibParameters.AnacapaStdLogEnable. Its
  /// members take the implicit values 0, 1 and 2, which are what m_eAnacapaLogEnable sends and
  /// receives.
  /// </summary>
  public enum AnacapaStdLogEnable {
    AnacapaLogDefault,
    AnacapaLogEnable,
    AnacapaLogDisable
  }

  /// <summary>
  /// A separate native field from m_bEnableSearchManager with its own accessor pair; setting one
  /// does not change the other on the managed side.
  /// </summary>
  public bool m_bDisableSearchManager { set {
      sclibPINVOKE.SCLibParameters_m_bDisableSearchManager_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bDisableSearchManager_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Same bool pattern as the other flags: no cached value and no pending-exception check.
  /// </summary>
  public bool m_bEnableAudibleManager { set {
      sclibPINVOKE.SCLibParameters_m_bEnableAudibleManager_set(swigCPtr, value);
    } 
    get {
      bool ret = sclibPINVOKE.SCLibParameters_m_bEnableAudibleManager_get(swigCPtr);
      return ret;
    } 
  }

}

}
