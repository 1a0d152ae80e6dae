/*
 * Wraps a native action factory so managed code can build SCIAction objects. Each create method
 * passes the stored native handle and its marshalled arguments to a matching sclibPINVOKE entry
 * point. A non-zero result is wrapped in a new SCIAction that owns its native memory, and a zero
 * result becomes null. Methods that take strings or wrapper objects also check for an exception
 * recorded during the native call and rethrow it; the enum-only and integer-only methods skip that
 * check. Native lifetime is left to the SCIObj base, which receives an upcast pointer and a
 * destructor delegate.
 */
namespace Welratra.SCLib.Interop
{

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Adds no state beyond the native pointer, and every create method is virtual so a subclass can
/// replace how actions are built.
/// </summary>
public class SCIActionFactory : SCIObj {
  /// <summary>
  /// Holds the pointer exactly as it was passed in, while the base keeps the upcast one; the
  /// factory's own entry points need this one. HandleRef keeps this wrapper reachable for the
  /// length of each P/Invoke call.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Uses delete_SCIActionFactory as the destructor, and cMemoryOwn tells the base whether this
  /// wrapper is responsible for freeing the native object.
  /// </summary>
  internal SCIActionFactory(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionFactory)) {
  }

  /// <summary>
  /// The base constructor runs first with the upcast pointer, so swigCPtr is only set after the
  /// base is already initialised.
  /// </summary>
  internal SCIActionFactory(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionFactory_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Accepts null, which yields a HandleRef with a zero pointer, so callers passing no factory send
  /// a null pointer to native code instead of failing in managed code.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(SCIActionFactory obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the pointer that was not upcast, which can differ from what the base stores.
  /// </summary>
  public override IntPtr getNativeCPtr()
  {
      return swigCPtr.Handle;
  }

  /// <summary>
  /// Makes no native call itself; it only marks the object through the overridable hook below.
  /// </summary>
  ~SCIActionFactory() {
    MarkObjectToBeFreed();
  }

  /// <summary>
  /// Adds nothing to the base behaviour and only forwards to it.
  /// </summary>
  protected override void MarkObjectToBeFreed()
  {
      base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The enum crosses the boundary as its int value, and true hands ownership of the returned
  /// native action to the new SCIAction.
  /// </summary>
  public virtual SCIAction createNavigationAction(SCNavigationActionType type) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createNavigationAction(swigCPtr, (int)type);
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The operation is passed by handle only, so it must stay alive on the managed side until the
  /// native call has used it.
  /// </summary>
  public virtual SCIAction createRunAsyncIOOperationAction(SCIOp pSCOp) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createRunAsyncIOOperationAction(swigCPtr, SCIOp.getCPtr(pSCOp));
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The pending check comes after wrapping, so a non-zero pointer is already held by an owning
  /// SCIAction when the recorded exception is rethrown. cancelItemIndex is passed unchanged, and no
  /// bounds check against the label count happens here.
  /// </summary>
  public virtual SCIAction createDisplayMenuPopupAction(string sMenuTitle, SCIStringArray pMenuLabels, int cancelItemIndex, string sInstructions, bool bForceVerticalLayout, bool bIsInfoView) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayMenuPopupAction(swigCPtr, sMenuTitle, SCIStringArray.getCPtr(pMenuLabels), cancelItemIndex, sInstructions, bForceVerticalLayout, bIsInfoView);
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The timeout goes through unchanged as an int count of milliseconds, so any range rule is
  /// enforced natively.
  /// </summary>
  public virtual SCIAction createDisplayMessagePopupAction(string sMessage, int lTimeoutInMilliseconds) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayMessagePopupAction(swigCPtr, sMessage, lTimeoutInMilliseconds);
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enumerator is passed by handle and is not consumed or copied on the managed side.
  /// </summary>
  public virtual SCIAction createDisplayPlayMenuAction(string sMenuTitle, SCIEnumerator pActionDescriptorEnum) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayPlayMenuAction(swigCPtr, sMenuTitle, SCIEnumerator.getCPtr(pActionDescriptorEnum));
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// bClearStack is passed straight through with the URI and title, which may raise a pending
  /// exception.
  /// </summary>
  public virtual SCIAction createPushSCUriAction(string sSCUriToPush, string sTitle, bool bClearStack) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createPushSCUriAction(swigCPtr, sSCUriToPush, sTitle, bClearStack);
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only an int, so no pending-exception check is made. The page count reaches native code
  /// unvalidated, so a value such as 0 or -1 is passed as is.
  /// </summary>
  public virtual SCIAction createPopBrowseStackAction(int lNumPagesToPop) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createPopBrowseStackAction(swigCPtr, lNumPagesToPop);
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Like the navigation method, this converts the enum to int and skips the exception check.
  /// </summary>
  public virtual SCIAction createRunWizardAction(SCRunWizardActionType type) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createRunWizardAction(swigCPtr, (int)type);
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    return ret;
  }

  /// <summary>
  /// lInitialSelection is not compared with the item count here, so with 3 items a selection of 5
  /// still reaches native code.
  /// </summary>
  public virtual SCIAction createDisplayMenuAction(string sUri, string sTitle, string sInstructions, SCIStringArray pItems, int lInitialSelection) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayMenuAction(swigCPtr, sUri, sTitle, sInstructions, SCIStringArray.getCPtr(pItems), lInitialSelection);
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The initial text comes as a resource handle rather than a string, alongside the character
  /// limit and the message shown for empty input.
  /// </summary>
  public virtual SCIAction createDisplayMenuAndTextInputAction(string sUri, string sTitle, string sInstructions, bool bDisplayIcons, SCIEnumerator pItems, int lInitialSelection, SCIResource pInitialTextInput, int lMaxNumCharsForTextInput, string sEmptyInputErrorMsg) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayMenuAndTextInputAction(swigCPtr, sUri, sTitle, sInstructions, bDisplayIcons, SCIEnumerator.getCPtr(pItems), lInitialSelection, SCIResource.getCPtr(pInitialTextInput), lMaxNumCharsForTextInput, sEmptyInputErrorMsg);
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The validator is passed by handle, so it must outlive this call on the managed side.
  /// </summary>
  public virtual SCIAction createDisplayTextInputAction(string sTitle, string sInstructions, string sInitialText, SCIStringInput pValidator) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayTextInputAction(swigCPtr, sTitle, sInstructions, sInitialText, SCIStringInput.getCPtr(pValidator));
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each field gets its own title, initial text and validator, passed in the same order as the
  /// parameters.
  /// </summary>
  public virtual SCIAction createDisplayDualTextInputAction(string sTitle, string sInstructions, string sTitleOne, string sInitialTextOne, SCIStringInput pValidatorOne, string sTitleTwo, string sInitialTextTwo, SCIStringInput pValidatorTwo) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayDualTextInputAction(swigCPtr, sTitle, sInstructions, sTitleOne, sInitialTextOne, SCIStringInput.getCPtr(pValidatorOne), sTitleTwo, sInitialTextTwo, SCIStringInput.getCPtr(pValidatorTwo));
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The range is not checked here: with an initial value of 5, a minimum of 0 and a maximum of 3,
  /// all three values reach native code unchanged.
  /// </summary>
  public virtual SCIAction createDisplayIntegerInputAction(string sUri, string sTitle, string sInstructions, int lInitValue, int lRangeMin, int lRangeMax) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayIntegerInputAction(swigCPtr, sUri, sTitle, sInstructions, lInitValue, lRangeMin, lRangeMax);
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIAction createDisplayTextPaneAction(string sTitle, string sText) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayTextPaneAction(swigCPtr, sTitle, sText);
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other enum-only methods, this skips the exception check.
  /// </summary>
  public virtual SCIAction createDisplayCustomControlAction(SCDisplayCustomControlActionType type) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayCustomControlAction(swigCPtr, (int)type);
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The date arrives as an SCISystemTime handle and is passed by pointer, not converted.
  /// </summary>
  public virtual SCIAction createDisplayDatePickerAction(string sTitle, string sInstructions, SCISystemTime pSystemTime) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayDatePickerAction(swigCPtr, sTitle, sInstructions, SCISystemTime.getCPtr(pSystemTime));
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This follows the date picker but passes an SCITime handle.
  /// </summary>
  public virtual SCIAction createDisplayTimePickerAction(string sTitle, string sInstructions, SCITime pTime) {
    IntPtr cPtr = sclibPINVOKE.SCIActionFactory_createDisplayTimePickerAction(swigCPtr, sTitle, sInstructions, SCITime.getCPtr(pTime));
    SCIAction ret = (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
