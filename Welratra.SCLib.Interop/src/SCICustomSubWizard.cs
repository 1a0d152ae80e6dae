/*
 * Wraps a native sub-wizard, where each virtual method forwards to one P/Invoke entry point with
 * the stored handle. Plain results are returned unchanged. Object results are wrapped with the
 * ownership flag set to true, and a zero pointer gives null. Wrapper and enum arguments are passed
 * as a native handle or an int. raiseEvent, the only method taking a string, checks for a pending
 * native exception afterwards.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCICustomSubWizard : SCIObj {
  private HandleRef swigCPtr;

  internal SCICustomSubWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCICustomSubWizard) {}

  internal SCICustomSubWizard(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCICustomSubWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCICustomSubWizard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCICustomSubWizard() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual int enter(SCIWizard pParentWizard) {
    // A null parent wizard is passed as a zero handle, and the int result from native code is
    // returned as is.
    int ret = sclibPINVOKE.SCICustomSubWizard_enter(swigCPtr, SCIWizard.getCPtr(pParentWizard));
    return ret;
  }

  public virtual void onSubWizardStateTransition(int lNewStateID) {
    // The state ID is passed through as a plain int, with no range check on the managed side.
    sclibPINVOKE.SCICustomSubWizard_onSubWizardStateTransition(swigCPtr, lNewStateID);
  }

  public virtual void exit() {
    sclibPINVOKE.SCICustomSubWizard_exit(swigCPtr);
  }

  public virtual int getNextStateID() {
    int ret = sclibPINVOKE.SCICustomSubWizard_getNextStateID(swigCPtr);
    return ret;
  }

  public virtual SCIPropertyBag getWizardPageProperties() {
    IntPtr cPtr = sclibPINVOKE.SCICustomSubWizard_getWizardPageProperties(swigCPtr);
    // Each call builds a new wrapper around the returned pointer, so two calls give two distinct
    // managed objects even for the same native pointer.
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual bool canClientTransitionToNextState() {
    bool ret = sclibPINVOKE.SCICustomSubWizard_canClientTransitionToNextState(swigCPtr);
    return ret;
  }

  public virtual bool canClientTransitionToPreviousState() {
    bool ret = sclibPINVOKE.SCICustomSubWizard_canClientTransitionToPreviousState(swigCPtr);
    return ret;
  }

  public virtual bool canClientCancelWizard() {
    bool ret = sclibPINVOKE.SCICustomSubWizard_canClientCancelWizard(swigCPtr);
    return ret;
  }

  public virtual bool isStateDone() {
    bool ret = sclibPINVOKE.SCICustomSubWizard_isStateDone(swigCPtr);
    return ret;
  }

  public virtual SCIPropertyBag getPropertyBag() {
    IntPtr cPtr = sclibPINVOKE.SCICustomSubWizard_getPropertyBag(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual SCIEnumerator getWizardComponents() {
    IntPtr cPtr = sclibPINVOKE.SCICustomSubWizard_getWizardComponents(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual void raiseEvent(string sEventName) {
    sclibPINVOKE.SCICustomSubWizard_raiseEvent(swigCPtr, sEventName);
    // Rethrows an exception that native code recorded during raiseEvent before control returns to
    // the caller.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual SCIStringInput getStringInput(SCIWizard.WizInputSelection input) {
    // The selection enum is cast to its underlying int for the native call.
    IntPtr cPtr = sclibPINVOKE.SCICustomSubWizard_getStringInput(swigCPtr, (int)input);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
  }

  public virtual bool skipStateOnBacktracking() {
    bool ret = sclibPINVOKE.SCICustomSubWizard_skipStateOnBacktracking(swigCPtr);
    return ret;
  }

  public virtual string getRecommendedLabelForNextState() {
    string ret = sclibPINVOKE.SCICustomSubWizard_getRecommendedLabelForNextState(swigCPtr);
    return ret;
  }

  public virtual string getRecommendedLabelForPreviousState() {
    string ret = sclibPINVOKE.SCICustomSubWizard_getRecommendedLabelForPreviousState(swigCPtr);
    return ret;
  }

}

}
