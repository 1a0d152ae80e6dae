/*
 * Wraps a native custom sub-wizard. enter hands it the parent wizard's pointer,
 * onSubWizardStateTransition reports a new state ID, and exit leaves it. The remaining getters
 * report the next state ID, whether the client may move forward, move back or cancel, the
 * recommended button labels and a property bag. All calls forward to sclibPINVOKE with the handle
 * stored at construction, and none of them checks SWIGPendingException.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCICustomSubWizard : SCIObj {
  private HandleRef swigCPtr;

  internal SCICustomSubWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCICustomSubWizard)) {
  }

  internal SCICustomSubWizard(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCICustomSubWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls, with null mapped to a zero handle.
  /// </summary>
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

  /// <summary>
  /// SCIWizard.getCPtr turns a null pParentWizard into a zero handle, and the int result from
  /// native code is returned as is.
  /// </summary>
  public virtual int enter(SCIWizard pParentWizard) {
    int ret = sclibPINVOKE.SCICustomSubWizard_enter(swigCPtr, SCIWizard.getCPtr(pParentWizard));
    return ret;
  }

  public virtual void onSubWizardStateTransition(int lNewStateID) {
    sclibPINVOKE.SCICustomSubWizard_onSubWizardStateTransition(swigCPtr, lNewStateID);
  }

  public virtual void exit() {
    sclibPINVOKE.SCICustomSubWizard_exit(swigCPtr);
  }

  public virtual int getNextStateID() {
    int ret = sclibPINVOKE.SCICustomSubWizard_getNextStateID(swigCPtr);
    return ret;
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

  public virtual string getRecommendedLabelForNextState() {
    string ret = sclibPINVOKE.SCICustomSubWizard_getRecommendedLabelForNextState(swigCPtr);
    return ret;
  }

  public virtual string getRecommendedLabelForPreviousState() {
    string ret = sclibPINVOKE.SCICustomSubWizard_getRecommendedLabelForPreviousState(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A zero pointer yields null. Otherwise the new SCIPropertyBag is created with cMemoryOwn true,
  /// so each call returns a fresh wrapper marked as owning its native pointer.
  /// </summary>
  public virtual SCIPropertyBag getPropertyBag() {
    IntPtr cPtr = sclibPINVOKE.SCICustomSubWizard_getPropertyBag(swigCPtr);
    SCIPropertyBag ret = (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    return ret;
  }

}

}
