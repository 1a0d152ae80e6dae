/*
 * Wraps a native experiment-manager object so managed code can call it. Each method forwards to a
 * native entry point in sclibPINVOKE, passing the stored handle. All methods except getFeatures,
 * getExperiments and getUUID then check the pending-exception flag and rethrow any error recorded
 * during the native call. The constructors hand the base SCIObj an upcast pointer and keep this
 * type's own pointer in swigCPtr. The finalizer routes cleanup through MarkObjectToBeFreed. Every
 * method is virtual, so a subclass can replace it.
 */
using System;

namespace Welratra.SCLib.Interop {

using System.Runtime.InteropServices;

public class SCIExperimentManagerDelegate : SCIObj
{
  /// <summary>
  /// Pointer for this type's native entry points, which differs from the upcast pointer held by the
  /// base; HandleRef keeps this object reachable until the native call returns.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Uses delete_SCIExperimentManagerDelegate as the destructor that the base runs, together with
  /// cMemoryOwn, when it frees the native object.
  /// </summary>
  internal SCIExperimentManagerDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIExperimentManagerDelegate))
  {
  }

  /// <summary>
  /// Converts cPtr to the base's native type for SCIObj, but stores it unconverted so the calls
  /// below reach this type's functions.
  /// </summary>
  internal SCIExperimentManagerDelegate(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIExperimentManagerDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate)
  {
    this.swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIExperimentManagerDelegate obj)
  {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of
    // managed code throwing on the dereference.
    return obj == null ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr()
  {
    return this.swigCPtr.Handle;
  }

  ~SCIExperimentManagerDelegate()
  {
    // Whether the native memory is released here is decided by the base's MarkObjectToBeFreed.
    this.MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
    base.MarkObjectToBeFreed();
  }

  public virtual void initialize(string sdkKey)
  {
    sclibPINVOKE.SCIExperimentManagerDelegate_initialize(this.swigCPtr, sdkKey);
    // The native side records errors instead of unwinding through managed frames, so the flag must
    // be checked right after each call.
    if (sclibPINVOKE.SWIGPendingException.Pending)
      throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool isFeatureEnabled(string feature, string userID, SCIPropertyBag attributes)
  {
    bool local_cs_result = sclibPINVOKE.SCIExperimentManagerDelegate_isFeatureEnabled(this.swigCPtr, feature, userID, SCIPropertyBag.getCPtr(attributes));
    if (sclibPINVOKE.SWIGPendingException.Pending)
      throw sclibPINVOKE.SWIGPendingException.Retrieve();
    else
      return local_cs_result;
  }

  public virtual string activate(string experiment, string userID, SCIPropertyBag attributes)
  {
    string local_cs_result = sclibPINVOKE.SCIExperimentManagerDelegate_activate(this.swigCPtr, experiment, userID, SCIPropertyBag.getCPtr(attributes));
    if (sclibPINVOKE.SWIGPendingException.Pending)
      throw sclibPINVOKE.SWIGPendingException.Retrieve();
    else
      return local_cs_result;
  }

  public virtual string getVariation(string experiment, string userID, SCIPropertyBag attributes)
  {
    string local_cs_result = sclibPINVOKE.SCIExperimentManagerDelegate_getVariation(this.swigCPtr, experiment, userID, SCIPropertyBag.getCPtr(attributes));
    if (sclibPINVOKE.SWIGPendingException.Pending)
      throw sclibPINVOKE.SWIGPendingException.Retrieve();
    else
      return local_cs_result;
  }

  public virtual SCIStringArray getFeatures()
  {
    IntPtr cPtr = sclibPINVOKE.SCIExperimentManagerDelegate_getFeatures(this.swigCPtr);
    // A zero pointer maps to null; otherwise the wrapper is created with cMemoryOwn true, taking
    // over the returned native array.
    return cPtr == IntPtr.Zero ? null : new SCIStringArray(cPtr, true);
  }

  public virtual SCIStringArray getExperiments()
  {
    IntPtr cPtr = sclibPINVOKE.SCIExperimentManagerDelegate_getExperiments(this.swigCPtr);
    return cPtr == IntPtr.Zero ? null : new SCIStringArray(cPtr, true);
  }

  public virtual SCIStringArray getVariations(string experiment)
  {
    IntPtr cPtr = sclibPINVOKE.SCIExperimentManagerDelegate_getVariations(this.swigCPtr, experiment);
    // The wrapper is built before the exception check, so a pending error still throws rather than
    // returning the array.
    SCIStringArray local_cs_result = cPtr == IntPtr.Zero ? null : new SCIStringArray(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending)
      throw sclibPINVOKE.SWIGPendingException.Retrieve();
    else
      return local_cs_result;
  }

  public virtual void setForcedVariation(string experiment, string userID, string variation)
  {
    sclibPINVOKE.SCIExperimentManagerDelegate_setForcedVariation(this.swigCPtr, experiment, userID, variation);
    if (!sclibPINVOKE.SWIGPendingException.Pending)
      return;
    throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool isVariationForced(string experiment, string userID)
  {
    bool local_cs_result = sclibPINVOKE.SCIExperimentManagerDelegate_isVariationForced(this.swigCPtr, experiment, userID);
    if (sclibPINVOKE.SWIGPendingException.Pending)
      throw sclibPINVOKE.SWIGPendingException.Retrieve();
    else
      return local_cs_result;
  }

  public virtual string getUUID()
  {
    // The string is returned directly, without a pending-exception check.
    string local_cs_result = sclibPINVOKE.SCIExperimentManagerDelegate_getUUID(this.swigCPtr);
    return local_cs_result;
  }
}

}
