/*
 * Wraps the native controller, which reports connectivity state, limited-access state and per-view
 * modes, drives the welcome flow and accepts event sinks as subscribers. getSingleton is the entry
 * point: it asks the native side for the controller and wraps the pointer, returning null if none
 * comes back. Every other method forwards straight to the native object. Enums travel as their
 * integer values in both directions, and limited-access action lists come back as owning
 * enumerators or null.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIController : Welratra.SCLib.Interop.SCIObj {
  private HandleRef swigCPtr;

  internal SCIController(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIController)) {
  }

  internal SCIController(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIController_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIController obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIController() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Members take implicit values from 0 in declaration order (NORMAL 0, SEARCHING 1,
  /// LIMITED_ACCESS 2, WELCOME 3). These integers are what cross to and from native code, so
  /// reordering or inserting members changes their meaning.
  /// </summary>
  public enum ConnectivityState {
    CONNECTIVITY_STATE_NORMAL,
    CONNECTIVITY_STATE_SEARCHING,
    CONNECTIVITY_STATE_LIMITED_ACCESS,
    CONNECTIVITY_STATE_WELCOME
  }

  public enum LimitedAccessState {
    LA_STATE_NONE,
    LA_STATE_DISMISSABLE,
    LA_STATE_BLOCKING
  }

  /// <summary>
  /// Values run from VIEW_SETTINGS 0 to VIEW_ADD_MUSIC_SERVICE 9 and are sent to getViewMode as
  /// plain ints.
  /// </summary>
  public enum ViewId {
    VIEW_SETTINGS,
    VIEW_ALARMS,
    VIEW_BROWSE_ROOT,
    VIEW_BROWSE,
    VIEW_NOW_PLAYING,
    VIEW_QUEUE,
    VIEW_MESSAGING,
    VIEW_MY_WELRATRA,
    VIEW_GROUPING,
    VIEW_ADD_MUSIC_SERVICE
  }

  public enum ViewMode {
    VIEW_MODE_NORMAL,
    VIEW_MODE_RESTRICTED
  }

  public static SCIController getSingleton() {
    IntPtr cPtr = sclibPINVOKE.SCIController_getSingleton();
    // Each call builds a new wrapper around the returned pointer, so two calls give distinct
    // managed objects even when the native pointer is the same.
    return (cPtr == IntPtr.Zero) ? null : new SCIController(cPtr, true);
  }

  public static string connectivityStateString(SCIController.ConnectivityState state) {
    return sclibPINVOKE.SCIController_connectivityStateString((int)state);
  }

  public virtual SCIController.ConnectivityState getConnectivityState() {
    // The native integer is cast without a range check, so a value outside 0 to 3 yields an
    // unnamed ConnectivityState rather than an error.
    return (SCIController.ConnectivityState)sclibPINVOKE.SCIController_getConnectivityState(swigCPtr);
  }

  public virtual SCIController.ViewMode getViewMode(SCIController.ViewId view) {
    return (SCIController.ViewMode)sclibPINVOKE.SCIController_getViewMode(swigCPtr, (int)view);
  }

  public virtual bool isBusinessSubscribed() {
    return sclibPINVOKE.SCIController_isBusinessSubscribed(swigCPtr);
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // A null sink reaches native code as a zero pointer. This overload and the one below call
    // separate native entry points, and only the second passes shouldInitialize.
    sclibPINVOKE.SCIController_subscribe__SWIG_0(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void subscribe(SCIEventSink pEventSink, bool shouldInitialize) {
    sclibPINVOKE.SCIController_subscribe__SWIG_1(swigCPtr, SCIEventSink.getCPtr(pEventSink), shouldInitialize);
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIController_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual bool shouldShowLimitedAccess() {
    return sclibPINVOKE.SCIController_shouldShowLimitedAccess(swigCPtr);
  }

  public virtual bool needsAccessibilityWorkaround() {
    return sclibPINVOKE.SCIController_needsAccessibilityWorkaround(swigCPtr);
  }

  public virtual bool isResetLAState() {
    return sclibPINVOKE.SCIController_isResetLAState(swigCPtr);
  }

  public virtual SCIController.LimitedAccessState LAState() {
    return (SCIController.LimitedAccessState)sclibPINVOKE.SCIController_LAState(swigCPtr);
  }

  public virtual string LATitle() {
    return sclibPINVOKE.SCIController_LATitle(swigCPtr);
  }

  public virtual string LABody() {
    return sclibPINVOKE.SCIController_LABody(swigCPtr);
  }

  public virtual string LAAccessibilityBody() {
    return sclibPINVOKE.SCIController_LAAccessibilityBody(swigCPtr);
  }

  public virtual SCIEnumerator LAMainActions() {
    IntPtr cPtr = sclibPINVOKE.SCIController_LAMainActions(swigCPtr);
    // Zero from the native side gives null, so callers must check the result before enumerating
    // the actions; the same holds for the two lists below.
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual SCIEnumerator LAMoreActions() {
    IntPtr cPtr = sclibPINVOKE.SCIController_LAMoreActions(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual SCIEnumerator LATertiaryActions() {
    IntPtr cPtr = sclibPINVOKE.SCIController_LATertiaryActions(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual string LAStateReportingName() {
    return sclibPINVOKE.SCIController_LAStateReportingName(swigCPtr);
  }

  public virtual void completeWelcomeFlow() {
    sclibPINVOKE.SCIController_completeWelcomeFlow(swigCPtr);
  }

  public virtual void enableSuppression() {
    sclibPINVOKE.SCIController_enableSuppression(swigCPtr);
  }

  public virtual void disableSuppression() {
    sclibPINVOKE.SCIController_disableSuppression(swigCPtr);
  }

}

}
