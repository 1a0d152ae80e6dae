/*
 * Exposes a native experiment manager to managed code as a thin wrapper. Each instance method
 * passes the stored native handle and its arguments to a matching native entry point and returns
 * the result. Calls that take or return strings, except getGeneratedUUID, check for an error the
 * native call recorded and rethrow it as a managed exception. Native string lists come back as
 * owning SCIStringArray wrappers, or null for a zero pointer. Objects are released by marking them
 * from the finalizer and leaving the freeing to the base class.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  using static Welratra.SCLib.Interop.Utils.NativeObjectManager;

public class SCIExperimentManager : SCIObj {
  /// <summary>
  /// Holds the pointer as this type. The base class receives the upcast pointer, and the two may
  /// differ, so calls specific to this class use this handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Uses delete_SCIExperimentManager as the destructor. cMemoryOwn goes to the base class and
  /// decides whether this wrapper owns the native object.
  /// </summary>
  internal SCIExperimentManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new DestructorDelegate(sclibPINVOKE.delete_SCIExperimentManager))
  {
  }

  /// <summary>
  /// The upcast runs before this handle is stored. HandleRef keeps this wrapper reachable while a
  /// native call is using the pointer.
  /// </summary>
  internal SCIExperimentManager(IntPtr cPtr, bool cMemoryOwn, DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIExperimentManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIExperimentManager obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

public override IntPtr getNativeCPtr() {
  return this.swigCPtr.Handle;
}

  /// <summary>
  /// Only marks the object. Freeing is left to the base class, not done on the finalizer thread.
  /// </summary>
  ~SCIExperimentManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public static void registerProvider(SCIExperimentManagerProvider provider) {
    sclibPINVOKE.SCIExperimentManager_registerProvider(SCIExperimentManagerProvider.getCPtr(provider));
  }

  /// <summary>
  /// A zero pointer gives null. Otherwise each call builds a new wrapper marked as owning memory.
  /// </summary>
  public static SCIExperimentManager getSingleton() {
    IntPtr cPtr = sclibPINVOKE.SCIExperimentManager_getSingleton();
    return (cPtr == IntPtr.Zero) ? null : new SCIExperimentManager(cPtr, true);
  }

  /// <summary>
  /// Static, so no instance handle is passed.
  /// </summary>
  public static bool isExperimentsChangedEvent(string sEventID) {
    bool ret = sclibPINVOKE.SCIExperimentManager_isExperimentsChangedEvent(sEventID);
    // The native side records an error rather than raising it across the boundary. This rethrows
    // it here, so callers never see a result from a failed call.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCExperimentManagerReadyState getReadyState() {
    // The native integer is cast with no range check. A value the enum lacks passes through
    // unchanged.
    return (SCExperimentManagerReadyState)sclibPINVOKE.SCIExperimentManager_getReadyState(swigCPtr);
  }

  public virtual bool isFeatureEnabled(string feature) {
    bool ret = sclibPINVOKE.SCIExperimentManager_isFeatureEnabled(swigCPtr, feature);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getFeatureVariableString(string feature, string variable) {
    string ret = sclibPINVOKE.SCIExperimentManager_getFeatureVariableString(swigCPtr, feature, variable);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getFeatureVariableInteger(string feature, string variable) {
    int ret = sclibPINVOKE.SCIExperimentManager_getFeatureVariableInteger(swigCPtr, feature, variable);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getFeatureVariableDouble(string feature, string variable) {
    double ret = sclibPINVOKE.SCIExperimentManager_getFeatureVariableDouble(swigCPtr, feature, variable);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getVariation(string experiment) {
    string ret = sclibPINVOKE.SCIExperimentManager_getVariation(swigCPtr, experiment);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIStringArray getFeatures() {
    IntPtr cPtr = sclibPINVOKE.SCIExperimentManager_getFeatures(swigCPtr);
    // The returned array owns its native memory, so the caller does not need to free it
    // separately.
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual SCIStringArray getExperiments() {
    IntPtr cPtr = sclibPINVOKE.SCIExperimentManager_getExperiments(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual SCIStringArray getVariations(string experiment) {
    IntPtr cPtr = sclibPINVOKE.SCIExperimentManager_getVariations(swigCPtr, experiment);
    // The wrapper is built before the error check. If the check throws, the array is left to its
    // finalizer.
    SCIStringArray ret = (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getGeneratedUUID() {
    // Unlike the other string calls, this one has no pending-error check.
    string ret = sclibPINVOKE.SCIExperimentManager_getGeneratedUUID(swigCPtr);
    return ret;
  }

  public virtual void setForcedVariation(string experiment, string variation) {
    sclibPINVOKE.SCIExperimentManager_setForcedVariation(swigCPtr, experiment, variation);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool isVariationForced(string experiment) {
    bool ret = sclibPINVOKE.SCIExperimentManager_isVariationForced(swigCPtr, experiment);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setForcedFeature(string feature, bool enabled) {
    sclibPINVOKE.SCIExperimentManager_setForcedFeature(swigCPtr, feature, enabled);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void resetForcedFeature(string feature) {
    sclibPINVOKE.SCIExperimentManager_resetForcedFeature(swigCPtr, feature);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool isFeatureForced(string feature) {
    bool ret = sclibPINVOKE.SCIExperimentManager_isFeatureForced(swigCPtr, feature);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void onDataFileChanged() {
    // Has no error check, so a native failure is not rethrown here.
    sclibPINVOKE.SCIExperimentManager_onDataFileChanged(swigCPtr);
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // A null sink becomes a zero handle. Pass the same sink to unsubscribe to undo this.
    sclibPINVOKE.SCIExperimentManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIExperimentManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
