/*
 * Wraps a native experiment and feature-flag provider. After initialize is given a key, callers
 * can ask per user, with a SCIPropertyBag of attributes, whether a feature is on, read typed
 * feature variables, and get or force experiment variations. It also lists features, experiments
 * and variations as SCIStringArray wrappers, and loads or saves JSON text that managed code passes
 * through without parsing. Calls that take string arguments check for a pending native exception
 * and rethrow it, while the list getters and JSON loaders do not.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIExperimentManagerProvider : SCIObj {
  private HandleRef swigCPtr;

  internal SCIExperimentManagerProvider(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIExperimentManagerProvider)) {
  }

  internal SCIExperimentManagerProvider(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIExperimentManagerProvider_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIExperimentManagerProvider obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIExperimentManagerProvider() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The key goes to native code unchanged, and isInitialized reports the native state afterwards.
  /// </summary>
  public virtual void initialize(string sdkKey) {
    sclibPINVOKE.SCIExperimentManagerProvider_initialize(swigCPtr, sdkKey);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool isInitialized() {
    return sclibPINVOKE.SCIExperimentManagerProvider_isInitialized(swigCPtr);
  }

  public virtual bool isFeatureEnabled(string feature, string userID, SCIPropertyBag attributes) {
    // The attribute bag crosses only as its native pointer through SCIPropertyBag.getCPtr.
    bool ret = sclibPINVOKE.SCIExperimentManagerProvider_isFeatureEnabled(swigCPtr, feature, userID, SCIPropertyBag.getCPtr(attributes));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getFeatureVariableString(string feature, string variable, string userID, SCIPropertyBag attributes) {
    string ret = sclibPINVOKE.SCIExperimentManagerProvider_getFeatureVariableString(swigCPtr, feature, variable, userID, SCIPropertyBag.getCPtr(attributes));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The integer and double variants differ from the string one only in return type; the value
  /// comes back as native code gives it.
  /// </summary>
  public virtual int getFeatureVariableInteger(string feature, string variable, string userID, SCIPropertyBag attributes) {
    int ret = sclibPINVOKE.SCIExperimentManagerProvider_getFeatureVariableInteger(swigCPtr, feature, variable, userID, SCIPropertyBag.getCPtr(attributes));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getFeatureVariableDouble(string feature, string variable, string userID, SCIPropertyBag attributes) {
    double ret = sclibPINVOKE.SCIExperimentManagerProvider_getFeatureVariableDouble(swigCPtr, feature, variable, userID, SCIPropertyBag.getCPtr(attributes));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The variation comes back as a string for the given experiment and user.
  /// </summary>
  public virtual string getVariation(string experiment, string userID, SCIPropertyBag attributes) {
    string ret = sclibPINVOKE.SCIExperimentManagerProvider_getVariation(swigCPtr, experiment, userID, SCIPropertyBag.getCPtr(attributes));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIStringArray getFeatures() {
    // The list is wrapped in a new SCIStringArray that owns it, or returned as null on a zero
    // pointer, with no exception check.
    IntPtr cPtr = sclibPINVOKE.SCIExperimentManagerProvider_getFeatures(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual SCIStringArray getExperiments() {
    IntPtr cPtr = sclibPINVOKE.SCIExperimentManagerProvider_getExperiments(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual SCIStringArray getVariations(string experiment) {
    IntPtr cPtr = sclibPINVOKE.SCIExperimentManagerProvider_getVariations(swigCPtr, experiment);
    // The wrapper is built before the check, so if an exception is pending the new array is
    // dropped to its finalizer and the exception is thrown instead.
    SCIStringArray ret = (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This sets a forced variation for one experiment and user, which isVariationForced can then
  /// query.
  /// </summary>
  public virtual void setForcedVariation(string experiment, string userID, string variation) {
    sclibPINVOKE.SCIExperimentManagerProvider_setForcedVariation(swigCPtr, experiment, userID, variation);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool isVariationForced(string experiment, string userID) {
    bool ret = sclibPINVOKE.SCIExperimentManagerProvider_isVariationForced(swigCPtr, experiment, userID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getUUID() {
    return sclibPINVOKE.SCIExperimentManagerProvider_getUUID(swigCPtr);
  }

  /// <summary>
  /// The JSON loaders return native strings directly. The matching save methods pass a string back
  /// and check for a pending exception afterwards.
  /// </summary>
  public virtual string loadVariationsJson() {
    return sclibPINVOKE.SCIExperimentManagerProvider_loadVariationsJson(swigCPtr);
  }

  public virtual void saveVariationsJson(string json) {
    sclibPINVOKE.SCIExperimentManagerProvider_saveVariationsJson(swigCPtr, json);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string loadFeaturesJson() {
    return sclibPINVOKE.SCIExperimentManagerProvider_loadFeaturesJson(swigCPtr);
  }

  /// <summary>
  /// Features JSON is saved the same way as variations JSON, through its own native call.
  /// </summary>
  public virtual void saveFeaturesJson(string json) {
    sclibPINVOKE.SCIExperimentManagerProvider_saveFeaturesJson(swigCPtr, json);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
