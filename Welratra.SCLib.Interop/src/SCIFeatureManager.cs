/*
 * Wraps a native feature manager: each method passes swigCPtr and its arguments to the matching
 * sclibPINVOKE entry point and returns the native result. Methods that take string arguments then
 * check SWIGPendingException and rethrow any exception the native call left pending, dropping the
 * computed result. The methods without string arguments return without that check.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIFeatureManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCIFeatureManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIFeatureManager)) {
  }

  /// <summary>
  /// The base class receives the pointer upcast to the native base type; swigCPtr keeps the pointer
  /// as this type, which every method below passes to native code.
  /// </summary>
  internal SCIFeatureManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIFeatureManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle rather than throwing here.
  /// </summary>
  internal static HandleRef getCPtr(SCIFeatureManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer makes no native call itself; it only defers to MarkObjectToBeFreed.
  /// </summary>
  ~SCIFeatureManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isFeatureAvailable(string featureName) {
    bool ret = sclibPINVOKE.SCIFeatureManager_isFeatureAvailable(swigCPtr, featureName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isDealerLock() {
    bool ret = sclibPINVOKE.SCIFeatureManager_isDealerLock(swigCPtr);
    return ret;
  }

  public virtual int getIntFeature(string featureName) {
    int ret = sclibPINVOKE.SCIFeatureManager_getIntFeature(swigCPtr, featureName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getStringFeature(string featureName) {
    string ret = sclibPINVOKE.SCIFeatureManager_getStringFeature(swigCPtr, featureName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// stringId receives a second result from the same native call; the overload below omits it.
  /// </summary>
  public virtual string getUnavailableFeatureMessage(string featureName, out string stringId) {
    string ret = sclibPINVOKE.SCIFeatureManager_getUnavailableFeatureMessage__SWIG_0(swigCPtr, featureName, out stringId);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getUnavailableFeatureMessage(string featureName) {
    string ret = sclibPINVOKE.SCIFeatureManager_getUnavailableFeatureMessage__SWIG_1(swigCPtr, featureName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // A null sink reaches native code as a zero handle through getCPtr; unsubscribe converts its
    // argument the same way.
    sclibPINVOKE.SCIFeatureManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIFeatureManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void updateConfiguration(SCIPropertyBag pPropertyBag) {
    // A null bag is likewise passed as a zero handle.
    sclibPINVOKE.SCIFeatureManager_updateConfiguration(swigCPtr, SCIPropertyBag.getCPtr(pPropertyBag));
  }

  public virtual bool unlockFeature(string featureName, string unlockKey) {
    bool ret = sclibPINVOKE.SCIFeatureManager_unlockFeature(swigCPtr, featureName, unlockKey);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void shutdown() {
    sclibPINVOKE.SCIFeatureManager_shutdown(swigCPtr);
  }

  public virtual bool useBusinessUI() {
    bool ret = sclibPINVOKE.SCIFeatureManager_useBusinessUI(swigCPtr);
    return ret;
  }
}

}
