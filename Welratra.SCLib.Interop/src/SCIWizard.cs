/*
 * Wraps a native wizard object in a managed class. Each public method forwards to a matching
 * sclibPINVOKE entry point, passing the stored handle first. Integer results are cast to the
 * nested enums, and returned pointers are wrapped in new managed objects. The class keeps its own
 * native pointer in swigCPtr, while the base SCIObj gets an upcast pointer, the ownership flag and
 * a destructor delegate, so release runs through the base. Calls that take string IDs or event
 * names check a pending-exception slot afterwards and rethrow it in managed code.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIWizard : SCIObj {
  /// <summary>
  /// Holds the pointer for this derived type, paired with this wrapper so it stays reachable during
  /// a native call. It can differ from the upcast pointer handed to the base.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Passes sclibPINVOKE.delete_SCIWizard as the destructor delegate to the three-argument
  /// constructor, together with the caller's ownership flag.
  /// </summary>
  internal SCIWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIWizard) {}

  /// <summary>
  /// The base receives the pointer converted by SCIWizard_SWIGUpcast, while swigCPtr keeps the
  /// unconverted cPtr. Every call in this class uses swigCPtr, so the two must not be swapped.
  /// </summary>
  internal SCIWizard(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// For a null wrapper this returns a handle with a zero pointer, so callers can pass null
  /// straight through to native functions that take this type.
  /// </summary>
  internal static HandleRef getCPtr(SCIWizard obj) {
    if (obj == null)
    {
      return new HandleRef(null, IntPtr.Zero);
    }
    return obj.swigCPtr;
  }

  /// <summary>
  /// Reports the derived pointer kept in swigCPtr, not the upcast one given to the base.
  /// </summary>
  public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  /// <summary>
  /// The finalizer does not free anything itself; it hands off to MarkObjectToBeFreed.
  /// </summary>
  ~SCIWizard() {
    MarkObjectToBeFreed();
  }

  /// <summary>
  /// Only calls the base implementation. An override further down should also reach base so the
  /// object is still marked for release.
  /// </summary>
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual int getState() {
    return sclibPINVOKE.SCIWizard_getState(swigCPtr);
  }

  public virtual string getStateStr() {
    return sclibPINVOKE.SCIWizard_getStateStr(swigCPtr);
  }

  public virtual SCIWizard.StateTransitionType getStateTransitionDirection() {
    // The native integer is cast without a range check, so a value outside 0 to 2 yields an
    // unnamed StateTransitionType value instead of an error.
    return (SCIWizard.StateTransitionType)sclibPINVOKE.SCIWizard_getStateTransitionDirection(swigCPtr);
  }

  public virtual bool canRun() {
    return sclibPINVOKE.SCIWizard_canRun(swigCPtr);
  }

  public virtual void run() {
    sclibPINVOKE.SCIWizard_run(swigCPtr);
  }

  public virtual bool running() {
    return sclibPINVOKE.SCIWizard_running(swigCPtr);
  }

  public virtual bool completed() {
    return sclibPINVOKE.SCIWizard_completed(swigCPtr);
  }

  public virtual bool canceled() {
    return sclibPINVOKE.SCIWizard_canceled(swigCPtr);
  }

  public virtual bool hasPendingEvents() {
    return sclibPINVOKE.SCIWizard_hasPendingEvents(swigCPtr);
  }

  public virtual SCIWizard.PresentationType getPresentationType() {
    return (SCIWizard.PresentationType)sclibPINVOKE.SCIWizard_getPresentationType(swigCPtr);
  }

  public virtual SCIActionDescriptor getCardsDoneAction() {
    IntPtr cPtr = sclibPINVOKE.SCIWizard_getCardsDoneAction(swigCPtr);
    // A zero pointer maps to null. Otherwise the wrapper is built with ownership true, so it takes
    // charge of the returned native object; the same pattern recurs below.
    return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
  }

  public virtual bool isPresentationRecommended() {
    return sclibPINVOKE.SCIWizard_isPresentationRecommended(swigCPtr);
  }

  public virtual bool requiresInput() {
    return sclibPINVOKE.SCIWizard_requiresInput(swigCPtr);
  }

  public virtual bool areInputsValid() {
    return sclibPINVOKE.SCIWizard_areInputsValid(swigCPtr);
  }

  public virtual void setSelection(SCIWizard.WizInputSelection inputSelected) {
    // The enum travels as its int value, e.g. WIZ_INPUT_1 is sent as 0 and WIZ_INPUT_NONE as -1.
    sclibPINVOKE.SCIWizard_setSelection(swigCPtr, (int)inputSelected);
  }

  public virtual SCIWizard.WizInputSelection getSelection() {
    // The returned integer is cast back without checking, so an out-of-range native value gives an
    // unnamed WizInputSelection.
    return (SCIWizard.WizInputSelection)sclibPINVOKE.SCIWizard_getSelection(swigCPtr);
  }

  public virtual SCIPropertyBag getWizardPageProperties() {
    IntPtr cPtr = sclibPINVOKE.SCIWizard_getWizardPageProperties(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual bool isNextStateEnabled() {
    return sclibPINVOKE.SCIWizard_isNextStateEnabled(swigCPtr);
  }

  public virtual bool isBusy() {
    return sclibPINVOKE.SCIWizard_isBusy(swigCPtr);
  }

  public virtual bool isPreviousStateEnabled() {
    return sclibPINVOKE.SCIWizard_isPreviousStateEnabled(swigCPtr);
  }

  public virtual bool previousStateWillCancel() {
    return sclibPINVOKE.SCIWizard_previousStateWillCancel(swigCPtr);
  }

  public virtual bool isCancelEnabled() {
    return sclibPINVOKE.SCIWizard_isCancelEnabled(swigCPtr);
  }

  public virtual bool isStateDone() {
    return sclibPINVOKE.SCIWizard_isStateDone(swigCPtr);
  }

  public virtual bool canStateSkip() {
    return sclibPINVOKE.SCIWizard_canStateSkip(swigCPtr);
  }

  public virtual SCIEnumerator getWizardComponentsForCurrentState() {
    IntPtr cPtr = sclibPINVOKE.SCIWizard_getWizardComponentsForCurrentState(swigCPtr);
    // Returns null when native code yields no enumerator; otherwise the caller's wrapper owns it.
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual string getWizardComponentsJSONStrForCurrentState() {
    return sclibPINVOKE.SCIWizard_getWizardComponentsJSONStrForCurrentState(swigCPtr);
  }

  public virtual SCIStringInput getStringInput(SCIWizard.WizInputSelection input) {
    // The input selector is sent as its integer, e.g. WIZ_INPUT_3 as 2. A zero result comes back
    // as null rather than an empty input.
    IntPtr cPtr = sclibPINVOKE.SCIWizard_getStringInput(swigCPtr, (int)input);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
  }

  public virtual void selectInput(SCIWizard.WizInputSelection input, int index) {
    sclibPINVOKE.SCIWizard_selectInput(swigCPtr, (int)input, index);
  }

  public virtual void stringInputValidationChanged() {
    sclibPINVOKE.SCIWizard_stringInputValidationChanged(swigCPtr);
  }

  public virtual void fireStateUpdateEvent() {
    sclibPINVOKE.SCIWizard_fireStateUpdateEvent(swigCPtr);
  }

  public virtual void raiseEvent(string sEventName) {
    sclibPINVOKE.SCIWizard_raiseEvent(swigCPtr, sEventName);
    // Native code records a failure in the pending slot instead of throwing across the boundary.
    // The check must follow the call directly so the recorded exception is rethrown here and not
    // picked up by a later call.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getInputIndex(SCIWizard.WizInputSelection input) {
    return sclibPINVOKE.SCIWizard_getInputIndex(swigCPtr, (int)input);
  }

  public virtual void componentAnimationComplete(int componentID) {
    sclibPINVOKE.SCIWizard_componentAnimationComplete(swigCPtr, componentID);
  }

  public virtual string getRecommendedLabelForNextState() {
    return sclibPINVOKE.SCIWizard_getRecommendedLabelForNextState(swigCPtr);
  }

  public virtual string getRecommendedLabelForPreviousState() {
    return sclibPINVOKE.SCIWizard_getRecommendedLabelForPreviousState(swigCPtr);
  }

  public virtual string getRecommendedPresentationText(int lStrID) {
    return sclibPINVOKE.SCIWizard_getRecommendedPresentationText(swigCPtr, lStrID);
  }

  public virtual string getRecommendedTitle() {
    return sclibPINVOKE.SCIWizard_getRecommendedTitle(swigCPtr);
  }

  public virtual bool transitionToNextState() {
    return sclibPINVOKE.SCIWizard_transitionToNextState(swigCPtr);
  }

  public virtual bool transitionToPreviousState() {
    return sclibPINVOKE.SCIWizard_transitionToPreviousState(swigCPtr);
  }

  public virtual string getWizardTypeString() {
    return sclibPINVOKE.SCIWizard_getWizardTypeString(swigCPtr);
  }

  public virtual bool cancel() {
    return sclibPINVOKE.SCIWizard_cancel(swigCPtr);
  }

  public virtual void abort() {
    sclibPINVOKE.SCIWizard_abort(swigCPtr);
  }

  public virtual void reset() {
    sclibPINVOKE.SCIWizard_reset(swigCPtr);
  }

  public virtual int getExitCode() {
    return sclibPINVOKE.SCIWizard_getExitCode(swigCPtr);
  }

  public virtual string getExitCodeString(int iExitCode) {
    return sclibPINVOKE.SCIWizard_getExitCodeString(swigCPtr, iExitCode);
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // A null sink reaches native code as a zero pointer, through SCIEventSink.getCPtr.
    sclibPINVOKE.SCIWizard_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIWizard_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual string getStrProp(string sID) {
  // The result is held until the pending-exception check passes, so a failed lookup throws rather
  // than returning rv.
  string rv = sclibPINVOKE.SCIWizard_getStrProp(swigCPtr, sID);
  if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return rv;
  }

  public virtual void setStrProp(string sID, string sValue) {
    sclibPINVOKE.SCIWizard_setStrProp(swigCPtr, sID, sValue);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getIntProp(string sID) {
    // Same order as getStrProp: call, check the pending slot, then return.
    int rv = sclibPINVOKE.SCIWizard_getIntProp(swigCPtr, sID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return rv;
  }

  public virtual void setIntProp(string sID, int lValue) {
    sclibPINVOKE.SCIWizard_setIntProp(swigCPtr, sID, lValue);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool getBoolProp(string sID) {
    bool rv = sclibPINVOKE.SCIWizard_getBoolProp(swigCPtr, sID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return rv;
  }

  public virtual void setBoolProp(string sID, bool bValue) {
    // Setter variant: nothing is returned, but a recorded native failure still surfaces as a
    // managed exception.
    sclibPINVOKE.SCIWizard_setBoolProp(swigCPtr, sID, bValue);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual SCIPropertyBag getRunningSubWizardPropertyBag() {
    IntPtr cPtr = sclibPINVOKE.SCIWizard_getRunningSubWizardPropertyBag(swigCPtr);
    // May be null when native code returns no bag, so callers must test the result.
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual void setCustomSubwizardReturnValue(int returnCode) {
    sclibPINVOKE.SCIWizard_setCustomSubwizardReturnValue(swigCPtr, returnCode);
  }

  public virtual SCIPropertyBag getNamedParameters() {
    IntPtr cPtr = sclibPINVOKE.SCIWizard_getNamedParameters(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual SCIPropertyBag getReturnValues() {
    IntPtr cPtr = sclibPINVOKE.SCIWizard_getReturnValues(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual bool isNested() {
    return sclibPINVOKE.SCIWizard_isNested(swigCPtr);
  }

  /// <summary>
  /// These values are read from native getters during type initialization. They are runtime
  /// readonly fields, not compile-time constants, so they cannot appear in switch case labels.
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
  public virtual void dbgRunInUserFlowMode() {
    sclibPINVOKE.SCIWizard_dbgRunInUserFlowMode(swigCPtr);
  }

  public virtual bool dbgTransitionToState(int id) {
    // The id is passed through unchecked; the caller must pick a valid one, for example from
    // dbgGetAllWizardStateIDs.
    return sclibPINVOKE.SCIWizard_dbgTransitionToState(swigCPtr, id);
  }

  public virtual SCIIntArray dbgGetAllWizardStateIDs() {
    IntPtr cPtr = sclibPINVOKE.SCIWizard_dbgGetAllWizardStateIDs(swigCPtr);
    // A zero pointer gives null; otherwise the returned array wrapper owns the native array.
    return (cPtr == IntPtr.Zero) ? null : new SCIIntArray(cPtr, true);
  }

  public virtual bool dbgNextState() {
    return sclibPINVOKE.SCIWizard_dbgNextState(swigCPtr);
  }

  public enum PresentationType {
    /// <summary>
    /// Explicit values match the integers cast from getPresentationType, e.g. a native 2 maps to
    /// PRESENTATION_TYPE_BROWSE.
    /// </summary>
    PRESENTATION_TYPE_DEFAULT = 0,
    PRESENTATION_TYPE_FULL_MODAL = 1,
    PRESENTATION_TYPE_BROWSE = 2
  }

  public enum StateTransitionType {
    STATE_TRANS_TYPE_UNKNOWN = 0,
    STATE_TRANS_TYPE_FORWARD = 1,
    STATE_TRANS_TYPE_BACKWARD = 2
  }

  public enum WizInputSelection {
    /// <summary>
    /// Numbered inputs start at 0, so WIZ_INPUT_n has value n - 1. SETUP_WIZ_INPUT_MAX is 8, one
    /// past WIZ_INPUT_8 and equal to the count of numbered inputs.
    /// </summary>
    WIZ_INPUT_NONE = -1,
    WIZ_INPUT_1 = 0,
    WIZ_INPUT_2 = 1,
    WIZ_INPUT_3 = 2,
    WIZ_INPUT_4 = 3,
    WIZ_INPUT_5 = 4,
    WIZ_INPUT_6 = 5,
    WIZ_INPUT_7 = 6,
    WIZ_INPUT_8 = 7,
    SETUP_WIZ_INPUT_MAX = 8
  }

  public virtual bool isNextStateEnabled(int nextStateOption) {
    // This overload calls a separate native entry point from the parameterless one and returns its
    // boolean unchanged.
    bool ret = sclibPINVOKE.SCIWizard_isNextStateEnabled__SWIG_1(swigCPtr, nextStateOption);
    return ret;
  }

  public virtual bool transitionToNextState(int nextStateOption) {
    // The option integer goes straight to native code. The parameterless transitionToNextState
    // uses a different entry point.
    bool ret = sclibPINVOKE.SCIWizard_transitionToNextState__SWIG_1(swigCPtr, nextStateOption);
    return ret;
  }

  public virtual bool insertSubWizard(int lStateID, SCICustomSubWizard pSubWizard) {
    // A null sub-wizard is sent as a zero pointer through SCICustomSubWizard.getCPtr, and the
    // native boolean is returned as is.
    bool ret = sclibPINVOKE.SCIWizard_insertSubWizard(swigCPtr, lStateID, SCICustomSubWizard.getCPtr(pSubWizard));
    return ret;
  }

}

}
