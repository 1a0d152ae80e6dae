/*
 * Exposes the native wizard state machine to managed code. Every method forwards to a native entry
 * point through the stored handle, so all state lives on the native side and each query reads it
 * afresh. The current state is a plain int, compared with the STATE_ fields here or with a derived
 * wizard's own state enum. Navigation, cancel, presentation texts, event subscription and
 * string-keyed typed properties all go through the same handle. Derived wizard wrappers pass their
 * upcast pointer into this class, which keeps it for these calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIWizard : SCIObj {
  /// <summary>
  /// Pointer to the SCIWizard part of the native object; derived wrappers supply it already upcast.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWizard)) {
  }

  /// <summary>
  /// Passes a further upcast pointer on to SCIObj and keeps cPtr for the wizard entry points.
  /// </summary>
  internal SCIWizard(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIWizard obj) {
    // A null wizard becomes a zero handle, passed to native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIWizard() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// UNKNOWN is 0, FORWARD 1 and BACKWARD 2. getStateTransitionDirection casts the native int to
  /// this enum without a range check.
  /// </summary>
  public enum StateTransitionType {
    STATE_TRANS_TYPE_UNKNOWN,
    STATE_TRANS_TYPE_FORWARD,
    STATE_TRANS_TYPE_BACKWARD
  }


  /// <summary>
  /// Returned as a raw int, to be compared with STATE_UNKNOWN, STATE_INIT, STATE_COMPLETE or a
  /// derived wizard's state enum after a cast.
  /// </summary>
  public virtual int getState() {
    int ret = sclibPINVOKE.SCIWizard_getState(swigCPtr);
    return ret;
  }

  public virtual SCIWizard.StateTransitionType getStateTransitionDirection() {
    SCIWizard.StateTransitionType ret = (SCIWizard.StateTransitionType)sclibPINVOKE.SCIWizard_getStateTransitionDirection(swigCPtr);
    return ret;
  }

  public virtual bool canRun() {
    bool ret = sclibPINVOKE.SCIWizard_canRun(swigCPtr);
    return ret;
  }

  public virtual void run() {
    sclibPINVOKE.SCIWizard_run(swigCPtr);
  }

  public virtual bool running() {
    bool ret = sclibPINVOKE.SCIWizard_running(swigCPtr);
    return ret;
  }

  public virtual bool completed() {
    bool ret = sclibPINVOKE.SCIWizard_completed(swigCPtr);
    return ret;
  }

  public virtual bool canceled() {
    bool ret = sclibPINVOKE.SCIWizard_canceled(swigCPtr);
    return ret;
  }

  public virtual bool isPresentationRecommended() {
    bool ret = sclibPINVOKE.SCIWizard_isPresentationRecommended(swigCPtr);
    return ret;
  }

  public virtual bool requiresInput() {
    bool ret = sclibPINVOKE.SCIWizard_requiresInput(swigCPtr);
    return ret;
  }

  public virtual bool areInputsValid() {
    bool ret = sclibPINVOKE.SCIWizard_areInputsValid(swigCPtr);
    return ret;
  }

  public virtual bool isNextStateEnabled() {
    bool ret = sclibPINVOKE.SCIWizard_isNextStateEnabled__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This overload goes to a separate native entry point (__SWIG_1) from the parameterless one
  /// (__SWIG_0), and nextStateOption is passed through unchecked.
  /// </summary>
  public virtual bool isNextStateEnabled(int nextStateOption) {
    bool ret = sclibPINVOKE.SCIWizard_isNextStateEnabled__SWIG_1(swigCPtr, nextStateOption);
    return ret;
  }

  public virtual bool isPreviousStateEnabled() {
    bool ret = sclibPINVOKE.SCIWizard_isPreviousStateEnabled(swigCPtr);
    return ret;
  }

  public virtual bool previousStateWillCancel() {
    bool ret = sclibPINVOKE.SCIWizard_previousStateWillCancel(swigCPtr);
    return ret;
  }

  public virtual bool isCancelEnabled() {
    bool ret = sclibPINVOKE.SCIWizard_isCancelEnabled(swigCPtr);
    return ret;
  }

  public virtual bool isStateDone() {
    bool ret = sclibPINVOKE.SCIWizard_isStateDone(swigCPtr);
    return ret;
  }

  public virtual string getRecommendedLabelForNextState() {
    string ret = sclibPINVOKE.SCIWizard_getRecommendedLabelForNextState(swigCPtr);
    return ret;
  }

  public virtual string getRecommendedLabelForPreviousState() {
    string ret = sclibPINVOKE.SCIWizard_getRecommendedLabelForPreviousState(swigCPtr);
    return ret;
  }

  public virtual string getRecommendedPresentationText(int lStrID) {
    string ret = sclibPINVOKE.SCIWizard_getRecommendedPresentationText(swigCPtr, lStrID);
    return ret;
  }

  public virtual string getRecommendedTitle() {
    string ret = sclibPINVOKE.SCIWizard_getRecommendedTitle(swigCPtr);
    return ret;
  }

  public virtual bool transitionToNextState() {
    bool ret = sclibPINVOKE.SCIWizard_transitionToNextState__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// As with isNextStateEnabled, each overload has its own native entry point, and the native bool
  /// is returned unchanged.
  /// </summary>
  public virtual bool transitionToNextState(int nextStateOption) {
    bool ret = sclibPINVOKE.SCIWizard_transitionToNextState__SWIG_1(swigCPtr, nextStateOption);
    return ret;
  }

  public virtual bool transitionToPreviousState() {
    bool ret = sclibPINVOKE.SCIWizard_transitionToPreviousState(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Of cancel, abort and reset, only cancel returns a result from native code.
  /// </summary>
  public virtual bool cancel() {
    bool ret = sclibPINVOKE.SCIWizard_cancel(swigCPtr);
    return ret;
  }

  public virtual void abort() {
    sclibPINVOKE.SCIWizard_abort(swigCPtr);
  }

  public virtual void reset() {
    sclibPINVOKE.SCIWizard_reset(swigCPtr);
  }

  public virtual int getExitCode() {
    int ret = sclibPINVOKE.SCIWizard_getExitCode(swigCPtr);
    return ret;
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // getCPtr turns a null sink into a zero pointer, which native code receives as is; unsubscribe
    // does the same.
    sclibPINVOKE.SCIWizard_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIWizard_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual string getStrProp(string sID) {
    string ret = sclibPINVOKE.SCIWizard_getStrProp(swigCPtr, sID);
    // The check runs before returning, so ret is never handed back when the native call left an
    // exception pending. All six property accessors follow this pattern: marshal the key, call
    // native code, then rethrow any pending exception.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setStrProp(string sID, string sValue) {
    sclibPINVOKE.SCIWizard_setStrProp(swigCPtr, sID, sValue);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getIntProp(string sID) {
    int ret = sclibPINVOKE.SCIWizard_getIntProp(swigCPtr, sID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setIntProp(string sID, int lValue) {
    sclibPINVOKE.SCIWizard_setIntProp(swigCPtr, sID, lValue);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool getBoolProp(string sID) {
    bool ret = sclibPINVOKE.SCIWizard_getBoolProp(swigCPtr, sID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setBoolProp(string sID, bool bValue) {
    sclibPINVOKE.SCIWizard_setBoolProp(swigCPtr, sID, bValue);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool insertSubWizard(int lStateID, SCICustomSubWizard pSubWizard) {
    // A null sub-wizard is passed as a zero pointer, and the bool is the native result.
    bool ret = sclibPINVOKE.SCIWizard_insertSubWizard(swigCPtr, lStateID, SCICustomSubWizard.getCPtr(pSubWizard));
    return ret;
  }

  public virtual SCIPropertyBag getRunningSubWizardPropertyBag() {
    IntPtr cPtr = sclibPINVOKE.SCIWizard_getRunningSubWizardPropertyBag(swigCPtr);
    // A zero pointer becomes null; otherwise the returned wrapper owns the native property bag.
    SCIPropertyBag ret = (cPtr == System.IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    return ret;
  }

  /// <summary>
  /// These fields are static readonly values read from the native library when the class is first
  /// initialized, not compile-time constants, so they cannot be used as switch case labels. If one
  /// of these native calls throws, the exception surfaces as a TypeInitializationException on first
  /// use of SCIWizard.
  /// </summary>
  public static readonly int STATE_UNKNOWN = sclibPINVOKE.SCIWizard_STATE_UNKNOWN_get();
  public static readonly int STATE_INIT = sclibPINVOKE.SCIWizard_STATE_INIT_get();
  public static readonly int STATE_COMPLETE = sclibPINVOKE.SCIWizard_STATE_COMPLETE_get();
  public static readonly int STRID_PRESENTATION_TITLE = sclibPINVOKE.SCIWizard_STRID_PRESENTATION_TITLE_get();
  public static readonly int STRID_PRESENTATION_BODY = sclibPINVOKE.SCIWizard_STRID_PRESENTATION_BODY_get();
  public static readonly int STRID_PRESENTATION_BODY_1 = sclibPINVOKE.SCIWizard_STRID_PRESENTATION_BODY_1_get();
  public static readonly int STRID_PRESENTATION_BODY_2 = sclibPINVOKE.SCIWizard_STRID_PRESENTATION_BODY_2_get();
  public static readonly int STRID_PRESENTATION_BODY_3 = sclibPINVOKE.SCIWizard_STRID_PRESENTATION_BODY_3_get();
  public static readonly int STRID_PRESENTATION_BODY_4 = sclibPINVOKE.SCIWizard_STRID_PRESENTATION_BODY_4_get();
  public static readonly int STRID_PRESENTATION_BODY_5 = sclibPINVOKE.SCIWizard_STRID_PRESENTATION_BODY_5_get();
  public static readonly int STRID_PRESENTATION_ERROR = sclibPINVOKE.SCIWizard_STRID_PRESENTATION_ERROR_get();
}

}
