/*
 * Lets managed subclasses supply the action-creation methods of a native action factory. The
 * public constructor creates the native object and registers a weak handle to this wrapper with
 * it. It then uses reflection on the runtime type to find which of the 29 factory methods a
 * subclass overrides. For each overridden method it builds a delegate around a private callback,
 * and it passes all 29 delegate slots, with unused ones null, to the native side in a single call.
 * When native code calls back, the callback wraps raw pointers in managed proxies, casts integer
 * codes to enums, calls the virtual method and returns the native pointer of the resulting action.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

/// <summary>
/// Holds two views of one native object. The pointer given to the base class is upcast to the
/// base's native type, while swigCPtr keeps the pointer exactly as it was passed in, for calls that
/// need this specific native type.
/// </summary>
public class SCIActionFactorySwigBase : SCIActionFactory {
  /// <summary>
  /// The raw native pointer paired with this wrapper. Because it is a HandleRef, the wrapper stays
  /// reachable for the length of any P/Invoke call that takes it, so the finalizer cannot run
  /// partway through such a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The delegate fields keep each callback reachable for as long as this wrapper lives. The native
  /// side holds only function pointers made from these delegates, and if a delegate were collected
  /// those pointers would dangle. A field stays null when the subclass does not override the
  /// matching method.
  /// </summary>
  private SwigDelegateSCIActionFactorySwigBase_0 swigDelegate0;
  private SwigDelegateSCIActionFactorySwigBase_1 swigDelegate1;
  private SwigDelegateSCIActionFactorySwigBase_2 swigDelegate2;
  private SwigDelegateSCIActionFactorySwigBase_3 swigDelegate3;
  private SwigDelegateSCIActionFactorySwigBase_4 swigDelegate4;
  private SwigDelegateSCIActionFactorySwigBase_5 swigDelegate5;
  private SwigDelegateSCIActionFactorySwigBase_6 swigDelegate6;
  private SwigDelegateSCIActionFactorySwigBase_7 swigDelegate7;
  private SwigDelegateSCIActionFactorySwigBase_8 swigDelegate8;
  private SwigDelegateSCIActionFactorySwigBase_9 swigDelegate9;
  private SwigDelegateSCIActionFactorySwigBase_10 swigDelegate10;
  private SwigDelegateSCIActionFactorySwigBase_11 swigDelegate11;
  private SwigDelegateSCIActionFactorySwigBase_12 swigDelegate12;
  private SwigDelegateSCIActionFactorySwigBase_13 swigDelegate13;
  private SwigDelegateSCIActionFactorySwigBase_14 swigDelegate14;
  private SwigDelegateSCIActionFactorySwigBase_15 swigDelegate15;
  private SwigDelegateSCIActionFactorySwigBase_16 swigDelegate16;
  private SwigDelegateSCIActionFactorySwigBase_17 swigDelegate17;
  private SwigDelegateSCIActionFactorySwigBase_18 swigDelegate18;
  private SwigDelegateSCIActionFactorySwigBase_19 swigDelegate19;
  private SwigDelegateSCIActionFactorySwigBase_20 swigDelegate20;
  private SwigDelegateSCIActionFactorySwigBase_21 swigDelegate21;
  private SwigDelegateSCIActionFactorySwigBase_22 swigDelegate22;
  private SwigDelegateSCIActionFactorySwigBase_23 swigDelegate23;
  private SwigDelegateSCIActionFactorySwigBase_24 swigDelegate24;
  private SwigDelegateSCIActionFactorySwigBase_25 swigDelegate25;
  private SwigDelegateSCIActionFactorySwigBase_26 swigDelegate26;
  private SwigDelegateSCIActionFactorySwigBase_27 swigDelegate27;
  private SwigDelegateSCIActionFactorySwigBase_28 swigDelegate28;

  /// <summary>
  /// Gives the native object an opaque handle to this managed wrapper so it can map back from
  /// native to managed. On this side the handle travels only as an IntPtr and is never
  /// dereferenced.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIActionFactorySwigBase_object_connect")]
  private static extern void SCIActionFactorySwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  /// <summary>
  /// Wraps an existing native pointer. cMemoryOwn says whether this wrapper must delete it, and the
  /// destructor forwarded by default is the native delete for this exact type.
  /// </summary>
  internal SCIActionFactorySwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionFactorySwigBase)) {
  }

  /// <summary>
  /// The base class receives the pointer after the native upcast because, under multiple
  /// inheritance, the base-typed address can differ from cPtr. This class keeps the unconverted
  /// cPtr for its own calls.
  /// </summary>
  internal SCIActionFactorySwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionFactorySwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // swigCPtr is set here, before the public constructor's body runs. Both connect steps read it,
    // so it must already be set when they run.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper. Passing null to native code then becomes a null
  /// pointer instead of a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(SCIActionFactorySwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the pointer for this exact type, not the upcast pointer held by the base class.
  /// </summary>
  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer only marks the object. Releasing it is left to the base class and to the
  /// destructor delegate supplied at construction.
  /// </summary>
  ~SCIActionFactorySwigBase() {
    MarkObjectToBeFreed();
  }

  /// <summary>
  /// Adds nothing to the base behaviour. A subclass that overrides it should still call down so the
  /// release path keeps working.
  /// </summary>
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
  private void SwigObjectConnect() {
    // A weak handle does not keep this wrapper alive, so the native object's reference to it does
    // not stop garbage collection. After the wrapper is collected, the handle's target reads as
    // null.
    GCHandle  handle = GCHandle.Alloc(this,GCHandleType.Weak);
    // getCPtr(this) yields swigCPtr here, so the handle is attached to the object created by this
    // constructor.
    SCIActionFactorySwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(handle));
  }

  /// <summary>
  /// Creates a new native object that this wrapper owns. Object connect runs first, then director
  /// connect, and both rely on swigCPtr having been set by the chained constructor.
  /// </summary>
  public SCIActionFactorySwigBase() : this(sclibPINVOKE.new_SCIActionFactorySwigBase(), true) {
    SwigObjectConnect();
    // Only this public constructor wires up the callbacks. Wrappers built around an existing
    // pointer through the internal constructors never call SwigDirectorConnect, so they register
    // no delegates.
    SwigDirectorConnect();
  }

  /// <summary>
  /// Runs from within the base constructor, yet GetType() already returns the most derived type, so
  /// reflection sees the subclass's overrides. Example: a subclass that overrides only
  /// createPopBrowseAction(int) gets swigDelegate23 set, while the other 28 fields stay null.
  /// </summary>
  private void SwigDirectorConnect() {
    // Each check pairs a method name with the parameter-type array of the same index. A misspelt
    // name or a mismatched array would stop the check from finding the subclass override, and that
    // callback would then not be connected.
    if (SwigDerivedClassHasMethod("createNavigationAction", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIActionFactorySwigBase_0(SwigDirectorcreateNavigationAction);
    if (SwigDerivedClassHasMethod("createRunAsyncIOOperationAction", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIActionFactorySwigBase_1(SwigDirectorcreateRunAsyncIOOperationAction);
    if (SwigDerivedClassHasMethod("createRunAsyncIOOperationActionWithMessage", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIActionFactorySwigBase_2(SwigDirectorcreateRunAsyncIOOperationActionWithMessage);
    if (SwigDerivedClassHasMethod("createDisplayMenuPopupAction", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIActionFactorySwigBase_3(SwigDirectorcreateDisplayMenuPopupAction);
    if (SwigDerivedClassHasMethod("createDisplayMessagePopupAction", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIActionFactorySwigBase_4(SwigDirectorcreateDisplayMessagePopupAction);
    if (SwigDerivedClassHasMethod("createPushSCUriAction", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIActionFactorySwigBase_5(SwigDirectorcreatePushSCUriAction);
    if (SwigDerivedClassHasMethod("createDisplayInfoViewAction", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIActionFactorySwigBase_6(SwigDirectorcreateDisplayInfoViewAction);
    if (SwigDerivedClassHasMethod("createDisplayBrowseStackAction", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIActionFactorySwigBase_7(SwigDirectorcreateDisplayBrowseStackAction);
    if (SwigDerivedClassHasMethod("createBrowsePickerAction", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCIActionFactorySwigBase_8(SwigDirectorcreateBrowsePickerAction);
    if (SwigDerivedClassHasMethod("createSummonNewWizAction", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCIActionFactorySwigBase_9(SwigDirectorcreateSummonNewWizAction);
    if (SwigDerivedClassHasMethod("createDisplayWizardAction", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateSCIActionFactorySwigBase_10(SwigDirectorcreateDisplayWizardAction);
    if (SwigDerivedClassHasMethod("createDisplayMenuAction", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateSCIActionFactorySwigBase_11(SwigDirectorcreateDisplayMenuAction);
    if (SwigDerivedClassHasMethod("createDisplayMenuAndTextInputAction", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateSCIActionFactorySwigBase_12(SwigDirectorcreateDisplayMenuAndTextInputAction);
    if (SwigDerivedClassHasMethod("createDisplayTextInputAction", swigMethodTypes13))
      swigDelegate13 = new SwigDelegateSCIActionFactorySwigBase_13(SwigDirectorcreateDisplayTextInputAction);
    if (SwigDerivedClassHasMethod("createDisplayDualTextInputAction", swigMethodTypes14))
      swigDelegate14 = new SwigDelegateSCIActionFactorySwigBase_14(SwigDirectorcreateDisplayDualTextInputAction);
    if (SwigDerivedClassHasMethod("createDisplayIntegerInputAction", swigMethodTypes15))
      swigDelegate15 = new SwigDelegateSCIActionFactorySwigBase_15(SwigDirectorcreateDisplayIntegerInputAction);
    if (SwigDerivedClassHasMethod("createDisplayTextPaneAction", swigMethodTypes16))
      swigDelegate16 = new SwigDelegateSCIActionFactorySwigBase_16(SwigDirectorcreateDisplayTextPaneAction);
    if (SwigDerivedClassHasMethod("createDisplayCustomControlAction", swigMethodTypes17))
      swigDelegate17 = new SwigDelegateSCIActionFactorySwigBase_17(SwigDirectorcreateDisplayCustomControlAction);
    if (SwigDerivedClassHasMethod("createDisplayDatePickerAction", swigMethodTypes18))
      swigDelegate18 = new SwigDelegateSCIActionFactorySwigBase_18(SwigDirectorcreateDisplayDatePickerAction);
    if (SwigDerivedClassHasMethod("createDisplayTimePickerAction", swigMethodTypes19))
      swigDelegate19 = new SwigDelegateSCIActionFactorySwigBase_19(SwigDirectorcreateDisplayTimePickerAction);
    if (SwigDerivedClassHasMethod("createCustomUIAction", swigMethodTypes20))
      swigDelegate20 = new SwigDelegateSCIActionFactorySwigBase_20(SwigDirectorcreateCustomUIAction);
    if (SwigDerivedClassHasMethod("createScheduleAlarmMonitorAction", swigMethodTypes21))
      swigDelegate21 = new SwigDelegateSCIActionFactorySwigBase_21(SwigDirectorcreateScheduleAlarmMonitorAction);
    if (SwigDerivedClassHasMethod("createPresentAlarmInterfaceAction", swigMethodTypes22))
      swigDelegate22 = new SwigDelegateSCIActionFactorySwigBase_22(SwigDirectorcreatePresentAlarmInterfaceAction);
    if (SwigDerivedClassHasMethod("createPopBrowseAction", swigMethodTypes23))
      swigDelegate23 = new SwigDelegateSCIActionFactorySwigBase_23(SwigDirectorcreatePopBrowseAction);
    if (SwigDerivedClassHasMethod("createOpenURIAction", swigMethodTypes24))
      swigDelegate24 = new SwigDelegateSCIActionFactorySwigBase_24(SwigDirectorcreateOpenURIAction);
    if (SwigDerivedClassHasMethod("createInlineControllerUpdateAction", swigMethodTypes25))
      swigDelegate25 = new SwigDelegateSCIActionFactorySwigBase_25(SwigDirectorcreateInlineControllerUpdateAction);
    if (SwigDerivedClassHasMethod("createDisplayHelpSheetAction", swigMethodTypes26))
      swigDelegate26 = new SwigDelegateSCIActionFactorySwigBase_26(SwigDirectorcreateDisplayHelpSheetAction);
    if (SwigDerivedClassHasMethod("createModalSettingsMenuAction", swigMethodTypes27))
      swigDelegate27 = new SwigDelegateSCIActionFactorySwigBase_27(SwigDirectorcreateModalSettingsMenuAction);
    if (SwigDerivedClassHasMethod("createRunWizardAction", swigMethodTypes28))
      swigDelegate28 = new SwigDelegateSCIActionFactorySwigBase_28(SwigDirectorcreateRunWizardAction);
    // Passes all 29 slots in a fixed order that has to line up position by position with the
    // parameters of the native connect function. A null delegate marshals as a null function
    // pointer, which is how the native side learns that a method is not overridden.
    sclibPINVOKE.SCIActionFactorySwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13, swigDelegate14, swigDelegate15, swigDelegate16, swigDelegate17, swigDelegate18, swigDelegate19, swigDelegate20, swigDelegate21, swigDelegate22, swigDelegate23, swigDelegate24, swigDelegate25, swigDelegate26, swigDelegate27, swigDelegate28);
  }

  /// <summary>
  /// Looks up an instance method, public or non-public, on the runtime type, matching the exact
  /// parameter types. It reports whether the declaration found belongs to a class derived from this
  /// one.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Binder and modifiers are null, so the default binder matches the parameter types by position
    // and by exact type.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    // IsSubclassOf returns false for SCIActionFactorySwigBase itself and for its ancestors, so
    // only a declaration in a derived class counts. For an override, the MethodInfo found has the
    // subclass as its DeclaringType, so the result is true.
    return (methodInfo.DeclaringType.IsSubclassOf(typeof(SCIActionFactorySwigBase)));
  }

  /// <summary>
  /// Native-to-managed callback. The int is cast to SCNavigationActionType, a non-zero property-bag
  /// pointer becomes a proxy whose ownership flag is set, and a zero pointer becomes null.
  /// </summary>
  private IntPtr SwigDirectorcreateNavigationAction(int type, IntPtr pParams) {
    // The returned action goes back as its raw native pointer. A null action yields IntPtr.Zero
    // through SCIAction.getCPtr.
    return SCIAction.getCPtr(createNavigationAction((SCNavigationActionType)type, (pParams == IntPtr.Zero) ? null : new SCIPropertyBag(pParams, true))).Handle;
  }

  /// <summary>
  /// Same pattern as the other callbacks: a zero operation pointer maps to null, and any other
  /// value becomes an SCIOp proxy with its ownership flag set.
  /// </summary>
  private IntPtr SwigDirectorcreateRunAsyncIOOperationAction(IntPtr pSCOp) {
    return SCIAction.getCPtr(createRunAsyncIOOperationAction((pSCOp == IntPtr.Zero) ? null : new SCIOp(pSCOp, true))).Handle;
  }

  /// <summary>
  /// The LPWStr attribute marshals the message from a native wide string into a UTF-16 managed
  /// string. Every string parameter in the callbacks below is marshalled the same way.
  /// </summary>
  private IntPtr SwigDirectorcreateRunAsyncIOOperationActionWithMessage(IntPtr pSCOp, [MarshalAs(UnmanagedType.LPWStr)] string sMessage) {
    return SCIAction.getCPtr(createRunAsyncIOOperationActionWithMessage((pSCOp == IntPtr.Zero) ? null : new SCIOp(pSCOp, true), sMessage)).Handle;
  }

  /// <summary>
  /// Only the label array pointer is wrapped. The three index arguments and both flags are
  /// forwarded unchanged, and no check here ties the indexes to the number of labels.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayMenuPopupAction([MarshalAs(UnmanagedType.LPWStr)] string sMenuTitle, IntPtr pMenuLabels, int cancelItemIndex, int destructiveItemIndex, int preferredActionIndex, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, bool bForceVerticalLayout, bool bIsInfoView) {
    return SCIAction.getCPtr(createDisplayMenuPopupAction(sMenuTitle, (pMenuLabels == IntPtr.Zero) ? null : new SCIStringArray(pMenuLabels, true), cancelItemIndex, destructiveItemIndex, preferredActionIndex, sInstructions, bForceVerticalLayout, bIsInfoView)).Handle;
  }

  private IntPtr SwigDirectorcreateDisplayMessagePopupAction([MarshalAs(UnmanagedType.LPWStr)] string sMessage, int lTimeoutInMilliseconds) {
    return SCIAction.getCPtr(createDisplayMessagePopupAction(sMessage, lTimeoutInMilliseconds)).Handle;
  }

  private IntPtr SwigDirectorcreatePushSCUriAction([MarshalAs(UnmanagedType.LPWStr)] string sSCUriToPush, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, bool bClearStack) {
    return SCIAction.getCPtr(createPushSCUriAction(sSCUriToPush, sTitle, bClearStack)).Handle;
  }

  private IntPtr SwigDirectorcreateDisplayInfoViewAction([MarshalAs(UnmanagedType.LPWStr)] string sSCUriToShow, [MarshalAs(UnmanagedType.LPWStr)] string sTitle) {
    return SCIAction.getCPtr(createDisplayInfoViewAction(sSCUriToShow, sTitle)).Handle;
  }

  /// <summary>
  /// A zero browse-stack pointer reaches the virtual method as null, so an override has to handle
  /// that case.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayBrowseStackAction(IntPtr pBrowseStack) {
    return SCIAction.getCPtr(createDisplayBrowseStackAction((pBrowseStack == IntPtr.Zero) ? null : new SCIBrowseStackManager(pBrowseStack, true))).Handle;
  }

  /// <summary>
  /// The data-source pointer is wrapped, or mapped to null, before the call; the action ID string
  /// is forwarded as received.
  /// </summary>
  private IntPtr SwigDirectorcreateBrowsePickerAction(IntPtr pRoot, [MarshalAs(UnmanagedType.LPWStr)] string sActionID) {
    return SCIAction.getCPtr(createBrowsePickerAction((pRoot == IntPtr.Zero) ? null : new SCIBrowseDataSource(pRoot, true), sActionID)).Handle;
  }

  private IntPtr SwigDirectorcreateSummonNewWizAction(IntPtr pController) {
    return SCIAction.getCPtr(createSummonNewWizAction((pController == IntPtr.Zero) ? null : new SCINewWizController(pController, true))).Handle;
  }

  private IntPtr SwigDirectorcreateDisplayWizardAction(IntPtr pWizard) {
    return SCIAction.getCPtr(createDisplayWizardAction((pWizard == IntPtr.Zero) ? null : new SCIWizard(pWizard, true))).Handle;
  }

  /// <summary>
  /// The two string arrays are tested and wrapped separately, so one can arrive as null while the
  /// other does not. The initial selection is forwarded unchanged.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayMenuAction([MarshalAs(UnmanagedType.LPWStr)] string sUri, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, [MarshalAs(UnmanagedType.LPWStr)] string sFooter, IntPtr pItems, IntPtr pAccessibilityTextItems, int lInitialSelection) {
    return SCIAction.getCPtr(createDisplayMenuAction(sUri, sTitle, sInstructions, sFooter, (pItems == IntPtr.Zero) ? null : new SCIStringArray(pItems, true), (pAccessibilityTextItems == IntPtr.Zero) ? null : new SCIStringArray(pAccessibilityTextItems, true), lInitialSelection)).Handle;
  }

  /// <summary>
  /// The items arrive as an enumerator proxy and the initial text as a resource proxy, not as
  /// strings. The selection index and the character limit are forwarded unchanged.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayMenuAndTextInputAction([MarshalAs(UnmanagedType.LPWStr)] string sUri, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, bool bDisplayIcons, IntPtr pItems, int lInitialSelection, IntPtr pInitialTextInput, int lMaxNumCharsForTextInput, [MarshalAs(UnmanagedType.LPWStr)] string sEmptyInputErrorMsg) {
    return SCIAction.getCPtr(createDisplayMenuAndTextInputAction(sUri, sTitle, sInstructions, bDisplayIcons, (pItems == IntPtr.Zero) ? null : new SCIEnumerator(pItems, true), lInitialSelection, (pInitialTextInput == IntPtr.Zero) ? null : new SCIResource(pInitialTextInput, true), lMaxNumCharsForTextInput, sEmptyInputErrorMsg)).Handle;
  }

  private IntPtr SwigDirectorcreateDisplayTextInputAction([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, [MarshalAs(UnmanagedType.LPWStr)] string sInitialText, IntPtr pValidator) {
    return SCIAction.getCPtr(createDisplayTextInputAction(sTitle, sInstructions, sInitialText, (pValidator == IntPtr.Zero) ? null : new SCIStringInput(pValidator, true))).Handle;
  }

  /// <summary>
  /// Each validator pointer is tested and wrapped on its own, so an override can receive one
  /// validator together with a null in the other slot.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayDualTextInputAction([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, [MarshalAs(UnmanagedType.LPWStr)] string sTitleOne, [MarshalAs(UnmanagedType.LPWStr)] string sInitialTextOne, IntPtr pValidatorOne, [MarshalAs(UnmanagedType.LPWStr)] string sTitleTwo, [MarshalAs(UnmanagedType.LPWStr)] string sInitialTextTwo, IntPtr pValidatorTwo) {
    return SCIAction.getCPtr(createDisplayDualTextInputAction(sTitle, sInstructions, sTitleOne, sInitialTextOne, (pValidatorOne == IntPtr.Zero) ? null : new SCIStringInput(pValidatorOne, true), sTitleTwo, sInitialTextTwo, (pValidatorTwo == IntPtr.Zero) ? null : new SCIStringInput(pValidatorTwo, true))).Handle;
  }

  /// <summary>
  /// The initial value and both range ends are forwarded as given. Nothing here checks that the
  /// minimum is below the maximum or that the initial value lies between them.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayIntegerInputAction([MarshalAs(UnmanagedType.LPWStr)] string sUri, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, int lInitValue, int lRangeMin, int lRangeMax) {
    return SCIAction.getCPtr(createDisplayIntegerInputAction(sUri, sTitle, sInstructions, lInitValue, lRangeMin, lRangeMax)).Handle;
  }

  private IntPtr SwigDirectorcreateDisplayTextPaneAction([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sText, IntPtr pMetadata) {
    return SCIAction.getCPtr(createDisplayTextPaneAction(sTitle, sText, (pMetadata == IntPtr.Zero) ? null : new SCIInfoViewTextPaneMetadata(pMetadata, true))).Handle;
  }

  /// <summary>
  /// The integer is cast directly to SCDisplayCustomControlActionType. A value that matches no
  /// named member still passes through as that enum type.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayCustomControlAction(int type) {
    return SCIAction.getCPtr(createDisplayCustomControlAction((SCDisplayCustomControlActionType)type)).Handle;
  }

  /// <summary>
  /// The time pointer is wrapped as SCISystemTime, or mapped to null when it is zero.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayDatePickerAction([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, IntPtr pSystemTime) {
    return SCIAction.getCPtr(createDisplayDatePickerAction(sTitle, sInstructions, (pSystemTime == IntPtr.Zero) ? null : new SCISystemTime(pSystemTime, true))).Handle;
  }

  /// <summary>
  /// Same as the date picker, except the time pointer is wrapped as SCITime.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayTimePickerAction([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, IntPtr pTime) {
    return SCIAction.getCPtr(createDisplayTimePickerAction(sTitle, sInstructions, (pTime == IntPtr.Zero) ? null : new SCITime(pTime, true))).Handle;
  }

  private IntPtr SwigDirectorcreateCustomUIAction([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sCustomPropertyID) {
    return SCIAction.getCPtr(createCustomUIAction(sTitle, sCustomPropertyID)).Handle;
  }

  /// <summary>
  /// All four arguments, including the flag and both integers, are forwarded to the virtual method
  /// without conversion.
  /// </summary>
  private IntPtr SwigDirectorcreateScheduleAlarmMonitorAction(bool bIsSnooze, [MarshalAs(UnmanagedType.LPWStr)] string sHouseholdId, int iAlarmId, int lNextRunTime) {
    return SCIAction.getCPtr(createScheduleAlarmMonitorAction(bIsSnooze, sHouseholdId, iAlarmId, lNextRunTime)).Handle;
  }

  private IntPtr SwigDirectorcreatePresentAlarmInterfaceAction(int lAlarmId, int lStartTime) {
    return SCIAction.getCPtr(createPresentAlarmInterfaceAction(lAlarmId, lStartTime)).Handle;
  }

  /// <summary>
  /// The page count is forwarded as given, and zero or negative values are not rejected here.
  /// </summary>
  private IntPtr SwigDirectorcreatePopBrowseAction(int lNumPagesToPop) {
    return SCIAction.getCPtr(createPopBrowseAction(lNumPagesToPop)).Handle;
  }

  /// <summary>
  /// Both strings pass through unchanged; a null native string marshals as a null managed string.
  /// </summary>
  private IntPtr SwigDirectorcreateOpenURIAction([MarshalAs(UnmanagedType.LPWStr)] string uri, [MarshalAs(UnmanagedType.LPWStr)] string backupUri) {
    return SCIAction.getCPtr(createOpenURIAction(uri, backupUri)).Handle;
  }

  private IntPtr SwigDirectorcreateInlineControllerUpdateAction([MarshalAs(UnmanagedType.LPWStr)] string sUpdateURL, [MarshalAs(UnmanagedType.LPWStr)] string sLandingPageURL) {
    return SCIAction.getCPtr(createInlineControllerUpdateAction(sUpdateURL, sLandingPageURL)).Handle;
  }

  private IntPtr SwigDirectorcreateDisplayHelpSheetAction([MarshalAs(UnmanagedType.LPWStr)] string sUrl) {
    return SCIAction.getCPtr(createDisplayHelpSheetAction(sUrl)).Handle;
  }

  private IntPtr SwigDirectorcreateModalSettingsMenuAction([MarshalAs(UnmanagedType.LPWStr)] string sSettingsSCUri) {
    return SCIAction.getCPtr(createModalSettingsMenuAction(sSettingsSCUri)).Handle;
  }

  /// <summary>
  /// Uses the same cast pattern as the navigation and custom-control callbacks, here converting to
  /// SCRunWizardActionType.
  /// </summary>
  private IntPtr SwigDirectorcreateRunWizardAction(int type) {
    return SCIAction.getCPtr(createRunWizardAction((SCRunWizardActionType)type)).Handle;
  }

  /// <summary>
  /// Parameter-type arrays used by SwigDerivedClassHasMethod, where entry N describes the managed
  /// signature checked for callback N. These fields are declared below their use, but static fields
  /// are initialized before first access, so they are filled in by the time SwigDirectorConnect
  /// reads them.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{typeof(SCNavigationActionType), typeof(SCIPropertyBag)};
  private static Type[] swigMethodTypes1 = new Type[]{typeof(SCIOp)};
  private static Type[] swigMethodTypes2 = new Type[]{typeof(SCIOp), typeof(string)};
  /// <summary>
  /// These arrays list the managed proxy types, such as SCIStringArray, while the matching
  /// delegates take IntPtr. The arrays follow the overridable methods, and the delegates follow the
  /// native calling signature.
  /// </summary>
  private static Type[] swigMethodTypes3 = new Type[]{typeof(string), typeof(SCIStringArray), typeof(int), typeof(int), typeof(int), typeof(string), typeof(bool), typeof(bool)};
  private static Type[] swigMethodTypes4 = new Type[]{typeof(string), typeof(int)};
  private static Type[] swigMethodTypes5 = new Type[]{typeof(string), typeof(string), typeof(bool)};
  private static Type[] swigMethodTypes6 = new Type[]{typeof(string), typeof(string)};
  private static Type[] swigMethodTypes7 = new Type[]{typeof(SCIBrowseStackManager)};
  private static Type[] swigMethodTypes8 = new Type[]{typeof(SCIBrowseDataSource), typeof(string)};
  private static Type[] swigMethodTypes9 = new Type[]{typeof(SCINewWizController)};
  private static Type[] swigMethodTypes10 = new Type[]{typeof(SCIWizard)};
  private static Type[] swigMethodTypes11 = new Type[]{typeof(string), typeof(string), typeof(string), typeof(string), typeof(SCIStringArray), typeof(SCIStringArray), typeof(int)};
  /// <summary>
  /// Order matters because GetMethod matches parameter types by position. Swapping the string and
  /// bool entries, for example, would no longer match the override.
  /// </summary>
  private static Type[] swigMethodTypes12 = new Type[]{typeof(string), typeof(string), typeof(string), typeof(bool), typeof(SCIEnumerator), typeof(int), typeof(SCIResource), typeof(int), typeof(string)};
  private static Type[] swigMethodTypes13 = new Type[]{typeof(string), typeof(string), typeof(string), typeof(SCIStringInput)};
  private static Type[] swigMethodTypes14 = new Type[]{typeof(string), typeof(string), typeof(string), typeof(string), typeof(SCIStringInput), typeof(string), typeof(string), typeof(SCIStringInput)};
  private static Type[] swigMethodTypes15 = new Type[]{typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(int)};
  private static Type[] swigMethodTypes16 = new Type[]{typeof(string), typeof(string), typeof(SCIInfoViewTextPaneMetadata)};
  /// <summary>
  /// Enum-typed parameter: the array names the enum, while the matching delegate carries a plain
  /// int that the callback casts.
  /// </summary>
  private static Type[] swigMethodTypes17 = new Type[]{typeof(SCDisplayCustomControlActionType)};
  private static Type[] swigMethodTypes18 = new Type[]{typeof(string), typeof(string), typeof(SCISystemTime)};
  private static Type[] swigMethodTypes19 = new Type[]{typeof(string), typeof(string), typeof(SCITime)};
  private static Type[] swigMethodTypes20 = new Type[]{typeof(string), typeof(string)};
  private static Type[] swigMethodTypes21 = new Type[]{typeof(bool), typeof(string), typeof(int), typeof(int)};
  private static Type[] swigMethodTypes22 = new Type[]{typeof(int), typeof(int)};
  private static Type[] swigMethodTypes23 = new Type[]{typeof(int)};
  private static Type[] swigMethodTypes24 = new Type[]{typeof(string), typeof(string)};
  private static Type[] swigMethodTypes25 = new Type[]{typeof(string), typeof(string)};
  private static Type[] swigMethodTypes26 = new Type[]{typeof(string)};
  private static Type[] swigMethodTypes27 = new Type[]{typeof(string)};
  /// <summary>
  /// Last array, paired with swigDelegate28 and SwigDirectorcreateRunWizardAction.
  /// </summary>
  private static Type[] swigMethodTypes28 = new Type[]{typeof(SCRunWizardActionType)};
  /// <summary>
  /// Delegate types that mirror the native callback signatures: pointers as IntPtr, enums as int,
  /// and strings as LPWStr. Each delegate returns the native pointer of the action that was
  /// created.
  /// </summary>
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_0(int type, IntPtr pParams);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_1(IntPtr pSCOp);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_2(IntPtr pSCOp, [MarshalAs(UnmanagedType.LPWStr)] string sMessage);
  /// <summary>
  /// The bool parameters carry no MarshalAs attribute, so they use the default four-byte BOOL
  /// marshalling.
  /// </summary>
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_3([MarshalAs(UnmanagedType.LPWStr)] string sMenuTitle, IntPtr pMenuLabels, int cancelItemIndex, int destructiveItemIndex, int preferredActionIndex, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, bool bForceVerticalLayout, bool bIsInfoView);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_4([MarshalAs(UnmanagedType.LPWStr)] string sMessage, int lTimeoutInMilliseconds);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_5([MarshalAs(UnmanagedType.LPWStr)] string sSCUriToPush, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, bool bClearStack);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_6([MarshalAs(UnmanagedType.LPWStr)] string sSCUriToShow, [MarshalAs(UnmanagedType.LPWStr)] string sTitle);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_7(IntPtr pBrowseStack);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_8(IntPtr pRoot, [MarshalAs(UnmanagedType.LPWStr)] string sActionID);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_9(IntPtr pController);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_10(IntPtr pWizard);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_11([MarshalAs(UnmanagedType.LPWStr)] string sUri, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, [MarshalAs(UnmanagedType.LPWStr)] string sFooter, IntPtr pItems, IntPtr pAccessibilityTextItems, int lInitialSelection);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_12([MarshalAs(UnmanagedType.LPWStr)] string sUri, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, bool bDisplayIcons, IntPtr pItems, int lInitialSelection, IntPtr pInitialTextInput, int lMaxNumCharsForTextInput, [MarshalAs(UnmanagedType.LPWStr)] string sEmptyInputErrorMsg);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_13([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, [MarshalAs(UnmanagedType.LPWStr)] string sInitialText, IntPtr pValidator);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_14([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, [MarshalAs(UnmanagedType.LPWStr)] string sTitleOne, [MarshalAs(UnmanagedType.LPWStr)] string sInitialTextOne, IntPtr pValidatorOne, [MarshalAs(UnmanagedType.LPWStr)] string sTitleTwo, [MarshalAs(UnmanagedType.LPWStr)] string sInitialTextTwo, IntPtr pValidatorTwo);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_15([MarshalAs(UnmanagedType.LPWStr)] string sUri, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, int lInitValue, int lRangeMin, int lRangeMax);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_16([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sText, IntPtr pMetadata);
  /// <summary>
  /// Delegates 17 and 28 have the same shape, but they remain distinct types so that each slot in
  /// the connect call keeps its own signature.
  /// </summary>
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_17(int type);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_18([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, IntPtr pSystemTime);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_19([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, IntPtr pTime);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_20([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sCustomPropertyID);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_21(bool bIsSnooze, [MarshalAs(UnmanagedType.LPWStr)] string sHouseholdId, int iAlarmId, int lNextRunTime);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_22(int lAlarmId, int lStartTime);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_23(int lNumPagesToPop);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_24([MarshalAs(UnmanagedType.LPWStr)] string uri, [MarshalAs(UnmanagedType.LPWStr)] string backupUri);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_25([MarshalAs(UnmanagedType.LPWStr)] string sUpdateURL, [MarshalAs(UnmanagedType.LPWStr)] string sLandingPageURL);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_26([MarshalAs(UnmanagedType.LPWStr)] string sUrl);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_27([MarshalAs(UnmanagedType.LPWStr)] string sSettingsSCUri);
  /// <summary>
  /// Last delegate, used for swigDelegate28 and the run-wizard callback.
  /// </summary>
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_28(int type);
}
}
