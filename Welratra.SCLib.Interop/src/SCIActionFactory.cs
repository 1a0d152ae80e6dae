/*
 * Wraps a native action factory handle so that managed callers can build SCIAction objects. Each
 * create method passes this object's stored handle, and the native handles of its wrapped
 * arguments, to a matching sclibPINVOKE entry point. A nonzero returned pointer is wrapped in a
 * new SCIAction that owns its native memory, and a zero pointer becomes null. The methods that
 * take string arguments then check SWIGPendingException and rethrow any exception queued by the
 * native side during the call. Lifetime handling is left to SCIObj: each constructor hands it a
 * destructor delegate, and the finalizer only marks the object to be freed.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIActionFactory : SCIObj {
  /// <summary>
  /// The default constructor path supplies delete_SCIActionFactory as the destructor, so when
  /// cMemoryOwn is true, releasing this wrapper deletes the native factory through that function.
  /// </summary>
  internal SCIActionFactory(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionFactory)) {
  }

  /// <summary>
  /// The base class receives the upcast pointer, the SCIObj view of the same native object, which
  /// may differ from cPtr. swigCPtr keeps the original pointer because the factory entry points
  /// expect it. Wrapping it in a HandleRef ties this managed object to the pointer so it stays
  /// alive for the length of each native call.
  /// </summary>
  internal SCIActionFactory(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionFactory_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so callers can pass null and the native side receives a
  /// null pointer instead of a NullReferenceException being raised here.
  /// </summary>
  internal static HandleRef getCPtr(SCIActionFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// Returns the factory pointer held in swigCPtr, not the upcast pointer that was handed to the
  /// base constructor.
  /// </summary>
  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer does not free native memory itself; it only routes through MarkObjectToBeFreed
  /// so that SCIObj decides when and how the destructor delegate runs.
  /// </summary>
  ~SCIActionFactory() {
    MarkObjectToBeFreed();
  }
  
  /// <summary>
  /// Holds the un-upcast native pointer that every create method passes as the first argument to
  /// sclibPINVOKE.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Adds nothing beyond the base behavior, but because it is an override, the finalizer's call
  /// still dispatches through any further subclass override.
  /// </summary>
  protected override void MarkObjectToBeFreed()
  {
    base.MarkObjectToBeFreed();
  }
  
  /// <summary>
  /// The enum is passed as its underlying int value. The true flag gives the new SCIAction
  /// ownership, so the caller's wrapper is responsible for deleting the native action.
  /// </summary>
  public virtual SCIAction createNavigationAction(SCNavigationActionType type, SCIPropertyBag pParams) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createNavigationAction(swigCPtr, (int)type, SCIPropertyBag.getCPtr(pParams));
    return (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
  }

  /// <summary>
  /// The operation is passed by native handle only, so the SCIOp wrapper keeps its own ownership. A
  /// null pSCOp reaches the native side as a null pointer.
  /// </summary>
  public virtual SCIAction createRunAsyncIOOperationAction(SCIOp pSCOp) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createRunAsyncIOOperationAction(swigCPtr, SCIOp.getCPtr(pSCOp));
    return (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
  }

  /// <summary>
  /// The result is wrapped before the pending-exception check. If an exception is pending, the
  /// wrapped action is dropped and left to its own finalizer, and the caller sees only the
  /// exception.
  /// </summary>
  public virtual SCIAction createRunAsyncIOOperationActionWithMessage(SCIOp pSCOp, string sMessage) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createRunAsyncIOOperationActionWithMessage(swigCPtr, SCIOp.getCPtr(pSCOp), sMessage);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// The three index arguments are passed through without any managed range check against the
  /// number of labels in pMenuLabels. Any validation, for example of an index of -1 or one past the
  /// end, happens natively or not at all.
  /// </summary>
  public virtual SCIAction createDisplayMenuPopupAction(string sMenuTitle, SCIStringArray pMenuLabels, int cancelItemIndex, int destructiveItemIndex, int preferredActionIndex, string sInstructions, bool bForceVerticalLayout, bool bIsInfoView) {
    
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayMenuPopupAction(swigCPtr, sMenuTitle, SCIStringArray.getCPtr(pMenuLabels), cancelItemIndex, destructiveItemIndex, preferredActionIndex, sInstructions, bForceVerticalLayout, bIsInfoView);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// The timeout is forwarded unchanged as an int count of milliseconds; a value of 3000, for
  /// instance, reaches the native call as 3000.
  /// </summary>
  public virtual SCIAction createDisplayMessagePopupAction(string sMessage, int lTimeoutInMilliseconds) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayMessagePopupAction(swigCPtr, sMessage, lTimeoutInMilliseconds);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// bClearStack is forwarded unchanged; whether the stack is cleared before the push is decided
  /// entirely by the native call.
  /// </summary>
  public virtual SCIAction createPushSCUriAction(string sSCUriToPush, string sTitle, bool bClearStack) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createPushSCUriAction(swigCPtr, sSCUriToPush, sTitle, bClearStack);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  public virtual SCIAction createDisplayInfoViewAction(string sSCUriToShow, string sTitle) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayInfoViewAction(swigCPtr, sSCUriToShow, sTitle);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Like the other create methods that take no string, this one skips the pending-exception check
  /// and returns the wrapped pointer directly.
  /// </summary>
  public virtual SCIAction createDisplayBrowseStackAction(SCIBrowseStackManager pBrowseStack) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayBrowseStackAction(swigCPtr, SCIBrowseStackManager.getCPtr(pBrowseStack));
    return (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
  }

  public virtual SCIAction createBrowsePickerAction(SCIBrowseDataSource pRoot, string sActionID) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createBrowsePickerAction(swigCPtr, SCIBrowseDataSource.getCPtr(pRoot), sActionID);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  public virtual SCIAction createSummonNewWizAction(SCINewWizController pController) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createSummonNewWizAction(swigCPtr, SCINewWizController.getCPtr(pController));
    return (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
  }

  public virtual SCIAction createDisplayWizardAction(SCIWizard pWizard) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayWizardAction(swigCPtr, SCIWizard.getCPtr(pWizard));
    return (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
  }

  /// <summary>
  /// The two string arrays travel as separate handles, and either may be null, giving a zero
  /// handle. Their lengths are not compared here, and lInitialSelection is not checked against
  /// them.
  /// </summary>
  public virtual SCIAction createDisplayMenuAction(string sUri, string sTitle, string sInstructions, string sFooter, SCIStringArray pItems, SCIStringArray pAccessibilityTextItems, int lInitialSelection) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayMenuAction(swigCPtr, sUri, sTitle, sInstructions, sFooter, SCIStringArray.getCPtr(pItems), SCIStringArray.getCPtr(pAccessibilityTextItems), lInitialSelection);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// pItems is an enumerator handle rather than an array, and lMaxNumCharsForTextInput is forwarded
  /// unchecked, so a zero or negative limit is interpreted only natively.
  /// </summary>
  public virtual SCIAction createDisplayMenuAndTextInputAction(string sUri, string sTitle, string sInstructions, bool bDisplayIcons, SCIEnumerator pItems, int lInitialSelection, SCIResource pInitialTextInput, int lMaxNumCharsForTextInput, string sEmptyInputErrorMsg) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayMenuAndTextInputAction(swigCPtr, sUri, sTitle, sInstructions, bDisplayIcons, SCIEnumerator.getCPtr(pItems), lInitialSelection, SCIResource.getCPtr(pInitialTextInput), lMaxNumCharsForTextInput, sEmptyInputErrorMsg);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// pValidator is passed by handle, so the same SCIStringInput instance must outlive the returned
  /// action if the native side keeps using it.
  /// </summary>
  public virtual SCIAction createDisplayTextInputAction(string sTitle, string sInstructions, string sInitialText, SCIStringInput pValidator) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayTextInputAction(swigCPtr, sTitle, sInstructions, sInitialText, SCIStringInput.getCPtr(pValidator));
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Each input field carries its own title, initial text and validator, passed in that order for
  /// field one and then field two.
  /// </summary>
  public virtual SCIAction createDisplayDualTextInputAction(string sTitle, string sInstructions, string sTitleOne, string sInitialTextOne, SCIStringInput pValidatorOne, string sTitleTwo, string sInitialTextTwo, SCIStringInput pValidatorTwo) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayDualTextInputAction(swigCPtr, sTitle, sInstructions, sTitleOne, sInitialTextOne, SCIStringInput.getCPtr(pValidatorOne), sTitleTwo, sInitialTextTwo, SCIStringInput.getCPtr(pValidatorTwo));
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// The initial value and bounds are forwarded as given; with lInitValue 15 and a range of 0 to
  /// 10, no managed exception is raised, and any clamping or rejection is native.
  /// </summary>
  public virtual SCIAction createDisplayIntegerInputAction(string sUri, string sTitle, string sInstructions, int lInitValue, int lRangeMin, int lRangeMax) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayIntegerInputAction(swigCPtr, sUri, sTitle, sInstructions, lInitValue, lRangeMin, lRangeMax);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }
  
  public virtual SCIAction createDisplayTextPaneAction(string sTitle, string sText, SCIInfoViewTextPaneMetadata pMetadata) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayTextPaneAction(swigCPtr, sTitle, sText, SCIInfoViewTextPaneMetadata.getCPtr(pMetadata));
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }
  
  /// <summary>
  /// The control type enum is sent as its int value, and since no strings are involved, no
  /// pending-exception check follows.
  /// </summary>
  public virtual SCIAction createDisplayCustomControlAction(SCDisplayCustomControlActionType type) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayCustomControlAction(swigCPtr, (int)type);
    return (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
  }

  /// <summary>
  /// The date is passed as a native SCISystemTime handle, so a null pSystemTime reaches the native
  /// call as a null pointer.
  /// </summary>
  public virtual SCIAction createDisplayDatePickerAction(string sTitle, string sInstructions, SCISystemTime pSystemTime) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayDatePickerAction(swigCPtr, sTitle, sInstructions, SCISystemTime.getCPtr(pSystemTime));
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  public virtual SCIAction createDisplayTimePickerAction(string sTitle, string sInstructions, SCITime pTime) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayTimePickerAction(swigCPtr, sTitle, sInstructions, SCITime.getCPtr(pTime));
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  public virtual SCIAction createCustomUIAction(string sTitle, string sCustomPropertyID) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createCustomUIAction(swigCPtr, sTitle, sCustomPropertyID);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }
  
  /// <summary>
  /// The alarm id and next run time are plain ints passed through, while the household id string is
  /// marshalled, which is why this method checks for a pending exception and the next one does not.
  /// </summary>
  public virtual SCIAction createScheduleAlarmMonitorAction(bool bIsSnooze, string sHouseholdId, int iAlarmId, int lNextRunTime) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createScheduleAlarmMonitorAction(swigCPtr, bIsSnooze, sHouseholdId, iAlarmId, lNextRunTime);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  public virtual SCIAction createPresentAlarmInterfaceAction(int lAlarmId, int lStartTime) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createPresentAlarmInterfaceAction(swigCPtr, lAlarmId, lStartTime);
    return (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
  }

  /// <summary>
  /// The page count is forwarded unchecked; zero or negative values are left for the native side to
  /// interpret.
  /// </summary>
  public virtual SCIAction createPopBrowseAction(int lNumPagesToPop) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createPopBrowseAction(swigCPtr, lNumPagesToPop);
    return (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
  }

  /// <summary>
  /// Both URIs are marshalled as strings, and backupUri may be null, in which case the native side
  /// receives a null string.
  /// </summary>
  public virtual SCIAction createOpenURIAction(string uri, string backupUri) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createOpenURIAction(swigCPtr, uri, backupUri);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  public virtual SCIAction createInlineControllerUpdateAction(string sUpdateURL, string sLandingPageURL) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createInlineControllerUpdateAction(swigCPtr, sUpdateURL, sLandingPageURL);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  public virtual SCIAction createDisplayHelpSheetAction(string sUrl) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayHelpSheetAction(swigCPtr, sUrl);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }

  public virtual SCIAction createModalSettingsMenuAction(string sSettingsSCUri) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createModalSettingsMenuAction(swigCPtr, sSettingsSCUri);
    var res = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return res;
  }
  /// <summary>
  /// Uses the same create, wrap and check sequence as the methods above; only the local variable
  /// name differs.
  /// </summary>
  public virtual SCIAction createDisplayPlayMenuAction(string sMenuTitle, SCIEnumerator pActionDescriptorEnum) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayPlayMenuAction(swigCPtr, sMenuTitle, SCIEnumerator.getCPtr(pActionDescriptorEnum));
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point from createPopBrowseAction, although both take just a page
  /// count.
  /// </summary>
  public virtual SCIAction createPopBrowseStackAction(int lNumPagesToPop) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createPopBrowseStackAction(swigCPtr, lNumPagesToPop);
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The wizard type enum is sent as its int value, and the result is wrapped with ownership like
  /// every other action returned by this factory.
  /// </summary>
  public virtual SCIAction createRunWizardAction(SCRunWizardActionType type) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createRunWizardAction(swigCPtr, (int)type);
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    return ret;
  }

}

}
