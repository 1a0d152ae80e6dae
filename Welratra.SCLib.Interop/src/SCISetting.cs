/*
 * Wraps a native setting, addressed by a key, a Domain and a domain ID, and offers typed reads,
 * writes and default registration for bool, integer, double, string, system-time and recurrence
 * values, plus remove, invalidate and event subscription. The static get asks the native side for
 * the setting and returns a wrapper that owns the native object. The static registerProvider and
 * migrateSettings calls act on the settings store as a whole rather than on one instance. Each
 * instance method passes swigCPtr to its matching sclibPINVOKE entry point, so the wrapper keeps
 * no value state of its own.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISetting : SCIObj {
  /// <summary>
  /// Holds the native pointer in its unconverted form, which every SCISetting_* call takes.
  /// HandleRef keeps this wrapper reachable until each native call returns.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Uses delete_SCISetting as the destructor delegate, so callers that need a different release
  /// routine go through the three-argument constructor.
  /// </summary>
  internal SCISetting(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISetting)) {
  }

  /// <summary>
  /// The base class gets the pointer as converted by SCISetting_SWIGUpcast, while swigCPtr keeps
  /// the original. The ownership flag and destructor delegate pass straight to the base.
  /// </summary>
  internal SCISetting(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISetting_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISetting obj) {
    // A null wrapper becomes a zero handle, so the native side receives a null pointer and no
    // NullReferenceException is raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer makes no native call itself and leaves release to MarkObjectToBeFreed.
  /// </summary>
  ~SCISetting() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Member order fixes the integers exchanged with native code: DOMAIN_DEVICE is 0,
  /// DOMAIN_HOUSEHOLD is 3 and DOMAIN_BLE is 10. Inserting or reordering members changes what get
  /// sends and what getDomain decodes.
  /// </summary>
  public enum Domain {
    DOMAIN_DEVICE,
    DOMAIN_SET,
    DOMAIN_CONTROLLER,
    DOMAIN_HOUSEHOLD,
    DOMAIN_ACCOUNT,
    DOMAIN_ALARM,
    DOMAIN_EQUALIZER,
    DOMAIN_DATE_TIME,
    DOMAIN_MUSIC_LIBRARY,
    DOMAIN_BUSINESS,
    DOMAIN_BLE
  }

  public static void registerProvider(SCISavedDataProvider provider) {
    sclibPINVOKE.SCISetting_registerProvider(SCISavedDataProvider.getCPtr(provider));
  }

  public static void migrateSettings() {
    sclibPINVOKE.SCISetting_migrateSettings();
  }

  public static SCISetting get(string key, SCISetting.Domain domain, string domainID) {
    IntPtr cPtr = sclibPINVOKE.SCISetting_get(key, (int)domain, domainID);
    // A zero pointer yields null. Otherwise the new wrapper owns the native object (true).
    SCISetting ret = (cPtr == IntPtr.Zero) ? null : new SCISetting(cPtr, true);
    // The check runs after the wrapper is built. If it throws, that wrapper becomes unreachable
    // and its finalizer still runs.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool isValueChangedEvent(string eventID) {
    bool ret = sclibPINVOKE.SCISetting_isValueChangedEvent(eventID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getKey() {
    return sclibPINVOKE.SCISetting_getKey(swigCPtr);
  }

  public virtual SCISetting.Domain getDomain() {
    // The cast does not validate. A native integer outside 0–10 gives an unnamed Domain value.
    return (SCISetting.Domain)sclibPINVOKE.SCISetting_getDomain(swigCPtr);
  }

  public virtual string getDomainID() {
    return sclibPINVOKE.SCISetting_getDomainID(swigCPtr);
  }

  public virtual bool getBoolValue() {
    return sclibPINVOKE.SCISetting_getBoolValue(swigCPtr);
  }

  public virtual void setBoolValue(bool value) {
    sclibPINVOKE.SCISetting_setBoolValue(swigCPtr, value);
  }

  public virtual void registerDefaultBoolValue(bool defaultValue) {
    sclibPINVOKE.SCISetting_registerDefaultBoolValue(swigCPtr, defaultValue);
  }

  public virtual int getIntegerValue() {
    return sclibPINVOKE.SCISetting_getIntegerValue(swigCPtr);
  }

  public virtual void setIntegerValue(int value) {
    sclibPINVOKE.SCISetting_setIntegerValue(swigCPtr, value);
  }

  public virtual void registerDefaultIntegerValue(int defaultValue) {
    sclibPINVOKE.SCISetting_registerDefaultIntegerValue(swigCPtr, defaultValue);
  }

  public virtual double getDoubleValue() {
    return sclibPINVOKE.SCISetting_getDoubleValue(swigCPtr);
  }

  public virtual void setDoubleValue(double value) {
    sclibPINVOKE.SCISetting_setDoubleValue(swigCPtr, value);
  }

  public virtual void registerDefaultDoubleValue(double defaultValue) {
    sclibPINVOKE.SCISetting_registerDefaultDoubleValue(swigCPtr, defaultValue);
  }

  public virtual string getStringValue() {
    return sclibPINVOKE.SCISetting_getStringValue(swigCPtr);
  }

  public virtual void setStringValue(string value) {
    sclibPINVOKE.SCISetting_setStringValue(swigCPtr, value);
    // Rethrows any exception the native call left pending, as a managed exception. Of the setters
    // here, only the string setter and registerDefaultStringValue make this check.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void registerDefaultStringValue(string defaultValue) {
    sclibPINVOKE.SCISetting_registerDefaultStringValue(swigCPtr, defaultValue);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual SCISystemTime getSystemTimeValue() {
    IntPtr cPtr = sclibPINVOKE.SCISetting_getSystemTimeValue(swigCPtr);
    // Each call builds a fresh owning wrapper, so two calls return two distinct SCISystemTime
    // objects.
    return (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
  }

  public virtual void setSystemTimeValue(SCISystemTime systemTime) {
    // A null systemTime reaches native code as a zero handle through getCPtr.
    sclibPINVOKE.SCISetting_setSystemTimeValue(swigCPtr, SCISystemTime.getCPtr(systemTime));
  }

  public virtual SCIRecurrence getRecurrenceValue() {
    IntPtr cPtr = sclibPINVOKE.SCISetting_getRecurrenceValue(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIRecurrence(cPtr, true);
  }

  public virtual void setRecurrenceValue(SCIRecurrence recurrence) {
    sclibPINVOKE.SCISetting_setRecurrenceValue(swigCPtr, SCIRecurrence.getCPtr(recurrence));
  }

  public virtual SCIStringArray getEnumValues() {
    IntPtr cPtr = sclibPINVOKE.SCISetting_getEnumValues(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual void remove() {
    sclibPINVOKE.SCISetting_remove(swigCPtr);
  }

  public virtual void invalidate() {
    sclibPINVOKE.SCISetting_invalidate(swigCPtr);
  }

  /// <summary>
  /// The sink is passed by its handle. A null sink goes as a zero pointer.
  /// </summary>
  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCISetting_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCISetting_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
