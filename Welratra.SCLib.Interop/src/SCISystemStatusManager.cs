/*
 * Wraps a native status manager so that managed code can post, query and remove statuses through
 * P/Invoke calls on sclibPINVOKE. A status is added with one of the add overloads, which return a
 * uint id, and getStatus and remove take a uint id. The lookup and aggregate methods hand back new
 * SCISystemStatus or SCIArray wrappers that own their native pointers. Every call goes through
 * swigCPtr, which is set once in the constructor. The methods that take strings check for a native
 * exception recorded during the call and rethrow it in managed code before returning.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISystemStatusManager : SCIObj {
  /// <summary>
  /// Holds the pointer to the native object as this class's type. The base receives the upcast
  /// pointer instead, so the two can differ, and calls in this class use this one. HandleRef keeps
  /// this wrapper reachable until each P/Invoke call that receives it returns.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Picks delete_SCISystemStatusManager as the destructor delegate and hands it to the base
  /// together with the ownership flag. Wrappers returned from getSingleton are built through this
  /// constructor with ownership set to true.
  /// </summary>
  internal SCISystemStatusManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISystemStatusManager)) {
  }

  /// <summary>
  /// The base is given the result of SWIGUpcast rather than cPtr, while swigCPtr keeps cPtr
  /// unchanged for this class's own native calls.
  /// </summary>
  internal SCISystemStatusManager(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISystemStatusManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISystemStatusManager obj) {
    // A null wrapper becomes a HandleRef over IntPtr.Zero, so the native function receives a null
    // pointer and managed code raises no NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
    // Returns this class's own pointer, not the upcast one held by the base.
    return swigCPtr.Handle;
  }

  ~SCISystemStatusManager() {
  // The finalizer only forwards to MarkObjectToBeFreed, and this class's override only calls the
  // base, so freeing is left to the base implementation.
  MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public static SCISystemStatusManager getSingleton() {
    IntPtr cPtr = sclibPINVOKE.SCISystemStatusManager_getSingleton();
    // A zero pointer yields null. Otherwise each call wraps the returned pointer in a new wrapper
    // marked as owning it, so two calls give two distinct managed objects.
    return (cPtr == IntPtr.Zero) ? null : new SCISystemStatusManager(cPtr, true);
  }

  public virtual SCISystemStatus getGlobalStatus() {
    IntPtr cPtr = sclibPINVOKE.SCISystemStatusManager_getGlobalStatus(swigCPtr);
    // Like every object-returning method in this class, a zero pointer maps to null and a non-zero
    // one to a new owning wrapper.
    return (cPtr == IntPtr.Zero) ? null : new SCISystemStatus(cPtr, true);
  }

  public virtual SCIArray getGlobalStatuses() {
    IntPtr cPtr = sclibPINVOKE.SCISystemStatusManager_getGlobalStatuses(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIArray(cPtr, true);
  }

  /// <summary>
  /// Takes an id of the same uint kind that add returns. A zero native result is reported as null.
  /// </summary>
  public virtual SCISystemStatus getStatus(uint id) {
    IntPtr cPtr = sclibPINVOKE.SCISystemStatusManager_getStatus(swigCPtr, id);
    return (cPtr == IntPtr.Zero) ? null : new SCISystemStatus(cPtr, true);
  }

  public virtual SCIArray getAllStatuses() {
    IntPtr cPtr = sclibPINVOKE.SCISystemStatusManager_getAllStatuses(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIArray(cPtr, true);
  }

  /// <summary>
  /// The tags array is passed by its native handle. Unlike the string-taking methods below, this
  /// method does not check for a pending native exception.
  /// </summary>
  public virtual SCIArray getStatusesMatching(SCIStringArray tags) {
    IntPtr cPtr = sclibPINVOKE.SCISystemStatusManager_getStatusesMatching(swigCPtr, SCIStringArray.getCPtr(tags));
    return (cPtr == IntPtr.Zero) ? null : new SCIArray(cPtr, true);
  }

  public virtual SCISystemStatus getAggregateStatusMatching(SCIStringArray tags) {
    IntPtr cPtr = sclibPINVOKE.SCISystemStatusManager_getAggregateStatusMatching(swigCPtr, SCIStringArray.getCPtr(tags));
    return (cPtr == IntPtr.Zero) ? null : new SCISystemStatus(cPtr, true);
  }

  public virtual SCISystemStatus getAggregatedStatusForDevice(string deviceId) {
	IntPtr cPtr = sclibPINVOKE.SCISystemStatusManager_getAggregatedStatusForDevice(swigCPtr, deviceId);
	SCISystemStatus ret = (cPtr == IntPtr.Zero) ? null : new SCISystemStatus(cPtr, true);
    // The wrapper is built before this check. When a native exception is pending, the wrapper is
    // discarded and the exception is thrown instead of being returned.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual SCISystemStatus getAggregatedStatusForSet(string primaryDeviceId) {
	IntPtr cPtr = sclibPINVOKE.SCISystemStatusManager_getAggregatedStatusForSet(swigCPtr, primaryDeviceId);
	SCISystemStatus ret = (cPtr == IntPtr.Zero) ? null : new SCISystemStatus(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual SCISystemStatus getAggrStatusForZGWithOfflineDevices(string sGroupID) {
	IntPtr cPtr = sclibPINVOKE.SCISystemStatusManager_getAggrStatusForZGWithOfflineDevices(swigCPtr, sGroupID);
	SCISystemStatus ret = (cPtr == IntPtr.Zero) ? null : new SCISystemStatus(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  /// <summary>
  /// This is the fullest add overload. Each shorter overload below drops the last parameter and
  /// calls its own native entry point, down to add(body, level). The level enum is cast to int for
  /// marshaling. For example, add(body, level, action) reaches SCISystemStatusManager_add__SWIG_10
  /// with four arguments, counting the manager handle.
  /// </summary>
  public virtual uint add(string body, SCISystemStatus.Level level, SCIActionDescriptor action, bool dismissable, SCIStringArray tags, string aggregatedBody, string sEventId, bool isAccessibilityFocusRequired, bool shouldEvent, uint statusTimeoutInSeconds, bool overrideAccessibilityString, bool shouldHideInSystemMenu, string sGroupID) {
	uint ret = sclibPINVOKE.SCISystemStatusManager_add__SWIG_0(swigCPtr, body, (int)level, SCIActionDescriptor.getCPtr(action), dismissable, SCIStringArray.getCPtr(tags), aggregatedBody, sEventId, isAccessibilityFocusRequired, shouldEvent, statusTimeoutInSeconds, overrideAccessibilityString, shouldHideInSystemMenu, sGroupID);
    // A native exception recorded during the call is rethrown here, so the caller gets the
    // exception instead of the returned id.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual uint add(string body, SCISystemStatus.Level level, SCIActionDescriptor action, bool dismissable, SCIStringArray tags, string aggregatedBody, string sEventId, bool isAccessibilityFocusRequired, bool shouldEvent, uint statusTimeoutInSeconds, bool overrideAccessibilityString, bool shouldHideInSystemMenu) {
	uint ret = sclibPINVOKE.SCISystemStatusManager_add__SWIG_1(swigCPtr, body, (int)level, SCIActionDescriptor.getCPtr(action), dismissable, SCIStringArray.getCPtr(tags), aggregatedBody, sEventId, isAccessibilityFocusRequired, shouldEvent, statusTimeoutInSeconds, overrideAccessibilityString, shouldHideInSystemMenu);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual uint add(string body, SCISystemStatus.Level level, SCIActionDescriptor action, bool dismissable, SCIStringArray tags, string aggregatedBody, string sEventId, bool isAccessibilityFocusRequired, bool shouldEvent, uint statusTimeoutInSeconds, bool overrideAccessibilityString) {
	uint ret = sclibPINVOKE.SCISystemStatusManager_add__SWIG_2(swigCPtr, body, (int)level, SCIActionDescriptor.getCPtr(action), dismissable, SCIStringArray.getCPtr(tags), aggregatedBody, sEventId, isAccessibilityFocusRequired, shouldEvent, statusTimeoutInSeconds, overrideAccessibilityString);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual uint add(string body, SCISystemStatus.Level level, SCIActionDescriptor action, bool dismissable, SCIStringArray tags, string aggregatedBody, string sEventId, bool isAccessibilityFocusRequired, bool shouldEvent, uint statusTimeoutInSeconds) {
	uint ret = sclibPINVOKE.SCISystemStatusManager_add__SWIG_3(swigCPtr, body, (int)level, SCIActionDescriptor.getCPtr(action), dismissable, SCIStringArray.getCPtr(tags), aggregatedBody, sEventId, isAccessibilityFocusRequired, shouldEvent, statusTimeoutInSeconds);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual uint add(string body, SCISystemStatus.Level level, SCIActionDescriptor action, bool dismissable, SCIStringArray tags, string aggregatedBody, string sEventId, bool isAccessibilityFocusRequired, bool shouldEvent) {
	uint ret = sclibPINVOKE.SCISystemStatusManager_add__SWIG_4(swigCPtr, body, (int)level, SCIActionDescriptor.getCPtr(action), dismissable, SCIStringArray.getCPtr(tags), aggregatedBody, sEventId, isAccessibilityFocusRequired, shouldEvent);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual uint add(string body, SCISystemStatus.Level level, SCIActionDescriptor action, bool dismissable, SCIStringArray tags, string aggregatedBody, string sEventId, bool isAccessibilityFocusRequired) {
	uint ret = sclibPINVOKE.SCISystemStatusManager_add__SWIG_5(swigCPtr, body, (int)level, SCIActionDescriptor.getCPtr(action), dismissable, SCIStringArray.getCPtr(tags), aggregatedBody, sEventId, isAccessibilityFocusRequired);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual uint add(string body, SCISystemStatus.Level level, SCIActionDescriptor action, bool dismissable, SCIStringArray tags, string aggregatedBody, string sEventId) {
	uint ret = sclibPINVOKE.SCISystemStatusManager_add__SWIG_6(swigCPtr, body, (int)level, SCIActionDescriptor.getCPtr(action), dismissable, SCIStringArray.getCPtr(tags), aggregatedBody, sEventId);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual uint add(string body, SCISystemStatus.Level level, SCIActionDescriptor action, bool dismissable, SCIStringArray tags, string aggregatedBody) {
	uint ret = sclibPINVOKE.SCISystemStatusManager_add__SWIG_7(swigCPtr, body, (int)level, SCIActionDescriptor.getCPtr(action), dismissable, SCIStringArray.getCPtr(tags), aggregatedBody);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual uint add(string body, SCISystemStatus.Level level, SCIActionDescriptor action, bool dismissable, SCIStringArray tags) {
	uint ret = sclibPINVOKE.SCISystemStatusManager_add__SWIG_8(swigCPtr, body, (int)level, SCIActionDescriptor.getCPtr(action), dismissable, SCIStringArray.getCPtr(tags));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual uint add(string body, SCISystemStatus.Level level, SCIActionDescriptor action, bool dismissable) {
	uint ret = sclibPINVOKE.SCISystemStatusManager_add__SWIG_9(swigCPtr, body, (int)level, SCIActionDescriptor.getCPtr(action), dismissable);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public virtual uint add(string body, SCISystemStatus.Level level, SCIActionDescriptor action) {
	uint ret = sclibPINVOKE.SCISystemStatusManager_add__SWIG_10(swigCPtr, body, (int)level, SCIActionDescriptor.getCPtr(action));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  /// <summary>
  /// In the shortest form, only the body and the level reach the native side.
  /// </summary>
  public virtual uint add(string body, SCISystemStatus.Level level) {
	uint ret = sclibPINVOKE.SCISystemStatusManager_add__SWIG_11(swigCPtr, body, (int)level);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  /// <summary>
  /// The three remove overloads differ only in how many trailing flags they pass. None of them
  /// checks for a pending native exception.
  /// </summary>
  public virtual void remove(uint id, bool userDismissed, bool shouldEvent) {
    sclibPINVOKE.SCISystemStatusManager_remove__SWIG_0(swigCPtr, id, userDismissed, shouldEvent);
  }

  public virtual void remove(uint id, bool userDismissed) {
    sclibPINVOKE.SCISystemStatusManager_remove__SWIG_1(swigCPtr, id, userDismissed);
  }

  public virtual void remove(uint id) {
    sclibPINVOKE.SCISystemStatusManager_remove__SWIG_2(swigCPtr, id);
  }

  /// <summary>
  /// Clears the statuses with a single native call that takes only the manager handle.
  /// </summary>
  public virtual void removeAll() {
    sclibPINVOKE.SCISystemStatusManager_removeAll(swigCPtr);
  }

  /// <summary>
  /// Reads the id straight from the native manager; this wrapper caches nothing.
  /// </summary>
  public virtual uint getIDOfAddedStatus() {
    uint ret = sclibPINVOKE.SCISystemStatusManager_getIDOfAddedStatus(swigCPtr);
    return ret;
  }

  public virtual uint getIDOfRemovedStatus() {
    uint ret = sclibPINVOKE.SCISystemStatusManager_getIDOfRemovedStatus(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The sink is passed by its native handle, and unsubscribe takes the same kind of handle to undo
  /// it.
  /// </summary>
  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCISystemStatusManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCISystemStatusManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
