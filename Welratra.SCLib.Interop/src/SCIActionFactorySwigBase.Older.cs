/*
 * Connects a native action factory to managed subclasses, so that native requests for any of 17
 * kinds of action are answered by managed overrides. The public constructor creates the native
 * object, passes it a weak handle to this wrapper, and then registers callbacks. A callback is
 * registered only for each create method that a subclass actually overrides; the other slots are
 * passed as null. Each callback turns native arguments (UTF-16 strings, ints, raw pointers) into
 * managed values or fresh wrappers, calls the matching create method, and returns the raw handle
 * of the resulting action. The delegate fields, the parameter-type arrays and the delegate types
 * are matched by their numeric suffix, and all three must stay in step.
 */
namespace Welratra.SCLib.Interop {

	using System;
	using System.Runtime.InteropServices;
	using Welratra.SCLib.Interop.Utils;

/// <summary>
/// Subclass this and override create methods. Only overrides declared in a subclass are reported to
/// native code, so a method left alone gets a null callback slot.
/// </summary>
public class SCIActionFactorySwigBase : SCIActionFactory {
  /// <summary>
  /// Holds the native pointer as this exact type, separate from the upcast pointer given to the
  /// base. HandleRef keeps this wrapper reachable for the duration of each native call that
  /// receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// These are callback delegates, indexed like swigMethodTypesN, and each stays null unless a
  /// subclass overrides the matching method. Native code only receives function pointers to them,
  /// so keeping them in fields stops the GC from collecting a delegate while this object is still
  /// alive.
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

  /// <summary>
  /// Gives the native object an opaque pointer built from a GCHandle to this wrapper.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("sclib-csharp", EntryPoint="CSharp_SCIActionFactorySwigBase_object_connect")]
  private static extern void SCIActionFactorySwigBase_object_connect(HandleRef nativeObj, global::System.IntPtr managedObj);

  /// <summary>
  /// Wraps an existing native pointer and supplies the default native destructor. cMemoryOwn is
  /// passed through to the base unchanged.
  /// </summary>
  internal SCIActionFactorySwigBase(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionFactorySwigBase)) {
  }

  /// <summary>
  /// The base receives the pointer upcast to its own native type, which need not equal cPtr. This
  /// class keeps the original pointer in swigCPtr for its own calls.
  /// </summary>
  internal SCIActionFactorySwigBase(global::System.IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionFactorySwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null straight through to native
  /// code.
  /// </summary>
  internal static HandleRef getCPtr(SCIActionFactorySwigBase obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the pointer for this exact type, not the upcast pointer the base was given.
  /// </summary>
  public override global::System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// Runs when the GC finalizes the wrapper, and only calls MarkObjectToBeFreed, whose handling is
  /// in the base.
  /// </summary>
  ~SCIActionFactorySwigBase() {
    MarkObjectToBeFreed();
  }

  /// <summary>
  /// Forwards to the base without adding anything.
  /// </summary>
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
  
  private void SwigObjectConnect() {
    // The handle is weak, so it does not keep this wrapper alive. After the wrapper is collected,
    // the handle's target reads as null.
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIActionFactorySwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(gch));
  }
  
  /// <summary>
  /// Creates a native factory with cMemoryOwn true. Both connect calls come after this(...) has set
  /// swigCPtr, which they read. GetType inside SwigDirectorConnect returns the most-derived runtime
  /// type, so overrides are detected even though the check runs in the base constructor.
  /// </summary>
  public SCIActionFactorySwigBase() : this(sclibPINVOKE.new_SCIActionFactorySwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Decides, one create method at a time, whether to register a callback, then hands all 17 slots
  /// to native code in a single call.
  /// </summary>
  private void SwigDirectorConnect() {
    // For example, if a subclass overrides createNavigationAction(SCNavigationActionType), the
    // check is true and swigDelegate0 wraps SwigDirectorcreateNavigationAction. If not,
    // swigDelegate0 stays null.
    if (SwigDerivedClassHasMethod("createNavigationAction", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIActionFactorySwigBase_0(SwigDirectorcreateNavigationAction);
    if (SwigDerivedClassHasMethod("createRunAsyncIOOperationAction", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIActionFactorySwigBase_1(SwigDirectorcreateRunAsyncIOOperationAction);
    if (SwigDerivedClassHasMethod("createDisplayMenuPopupAction", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIActionFactorySwigBase_2(SwigDirectorcreateDisplayMenuPopupAction);
    if (SwigDerivedClassHasMethod("createDisplayMessagePopupAction", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIActionFactorySwigBase_3(SwigDirectorcreateDisplayMessagePopupAction);
    if (SwigDerivedClassHasMethod("createDisplayPlayMenuAction", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIActionFactorySwigBase_4(SwigDirectorcreateDisplayPlayMenuAction);
    if (SwigDerivedClassHasMethod("createPushSCUriAction", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIActionFactorySwigBase_5(SwigDirectorcreatePushSCUriAction);
    if (SwigDerivedClassHasMethod("createPopBrowseStackAction", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIActionFactorySwigBase_6(SwigDirectorcreatePopBrowseStackAction);
    if (SwigDerivedClassHasMethod("createRunWizardAction", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIActionFactorySwigBase_7(SwigDirectorcreateRunWizardAction);
    if (SwigDerivedClassHasMethod("createDisplayMenuAction", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCIActionFactorySwigBase_8(SwigDirectorcreateDisplayMenuAction);
    if (SwigDerivedClassHasMethod("createDisplayMenuAndTextInputAction", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCIActionFactorySwigBase_9(SwigDirectorcreateDisplayMenuAndTextInputAction);
    if (SwigDerivedClassHasMethod("createDisplayTextInputAction", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateSCIActionFactorySwigBase_10(SwigDirectorcreateDisplayTextInputAction);
    if (SwigDerivedClassHasMethod("createDisplayDualTextInputAction", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateSCIActionFactorySwigBase_11(SwigDirectorcreateDisplayDualTextInputAction);
    if (SwigDerivedClassHasMethod("createDisplayIntegerInputAction", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateSCIActionFactorySwigBase_12(SwigDirectorcreateDisplayIntegerInputAction);
    if (SwigDerivedClassHasMethod("createDisplayTextPaneAction", swigMethodTypes13))
      swigDelegate13 = new SwigDelegateSCIActionFactorySwigBase_13(SwigDirectorcreateDisplayTextPaneAction);
    if (SwigDerivedClassHasMethod("createDisplayCustomControlAction", swigMethodTypes14))
      swigDelegate14 = new SwigDelegateSCIActionFactorySwigBase_14(SwigDirectorcreateDisplayCustomControlAction);
    if (SwigDerivedClassHasMethod("createDisplayDatePickerAction", swigMethodTypes15))
      swigDelegate15 = new SwigDelegateSCIActionFactorySwigBase_15(SwigDirectorcreateDisplayDatePickerAction);
    if (SwigDerivedClassHasMethod("createDisplayTimePickerAction", swigMethodTypes16))
      swigDelegate16 = new SwigDelegateSCIActionFactorySwigBase_16(SwigDirectorcreateDisplayTimePickerAction);
    // The slots go in fixed positions 0 to 16, and a null entry means that method has no managed
    // override.
    sclibPINVOKE.SCIActionFactorySwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13, swigDelegate14, swigDelegate15, swigDelegate16);
  }

  /// <summary>
  /// Looks up an instance method, public or not, by name and exact parameter types on the runtime
  /// type. For an overridden virtual method, reflection returns the most-derived override.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false for SCIActionFactorySwigBase itself and for its bases. So the result
    // is true only when the method found is declared in a class that derives from this one.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIActionFactorySwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native code calls this through swigDelegate0. The int is cast to the enum without a range
  /// check, so a value with no named member passes through as is; for example, 99 becomes
  /// (SCNavigationActionType)99.
  /// </summary>
  private IntPtr SwigDirectorcreateNavigationAction(int type) {
    return SCIAction.getCPtr(createNavigationAction((SCNavigationActionType)type)).Handle;
  }

  private IntPtr SwigDirectorcreateRunAsyncIOOperationAction(IntPtr pSCOp) {
    // A zero pointer becomes null. Otherwise a new SCIOp wrapper is built on each call with
    // cMemoryOwn set to false, the reverse of the public constructor's setting.
    return SCIAction.getCPtr(createRunAsyncIOOperationAction((pSCOp == IntPtr.Zero) ? null : new SCIOp(pSCOp, false))).Handle;
  }

  /// <summary>
  /// The marshaller copies the UTF-16 strings into managed strings, and the label pointer is
  /// wrapped as described above. cancelItemIndex is forwarded without being checked against the
  /// number of labels.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayMenuPopupAction([MarshalAs(UnmanagedType.LPWStr)] string sMenuTitle, IntPtr pMenuLabels, int cancelItemIndex, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, bool bForceVerticalLayout, bool bIsInfoView) {
    return SCIAction.getCPtr(createDisplayMenuPopupAction(sMenuTitle, (pMenuLabels == IntPtr.Zero) ? null : new SCIStringArray(pMenuLabels, false), cancelItemIndex, sInstructions, bForceVerticalLayout, bIsInfoView)).Handle;
  }

  /// <summary>
  /// The timeout is forwarded unchanged, including zero or negative values.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayMessagePopupAction([MarshalAs(UnmanagedType.LPWStr)] string sMessage, int lTimeoutInMilliseconds) {
    return SCIAction.getCPtr(createDisplayMessagePopupAction(sMessage, lTimeoutInMilliseconds)).Handle;
  }

  /// <summary>
  /// The descriptor pointer is wrapped as an SCIEnumerator without ownership, or becomes null when
  /// it is zero.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayPlayMenuAction([MarshalAs(UnmanagedType.LPWStr)] string sMenuTitle, IntPtr pActionDescriptorEnum) {
    return SCIAction.getCPtr(createDisplayPlayMenuAction(sMenuTitle, (pActionDescriptorEnum == IntPtr.Zero) ? null : new SCIEnumerator(pActionDescriptorEnum, false))).Handle;
  }

  /// <summary>
  /// Every argument is a string or a bool, so nothing needs wrapping and the values are forwarded
  /// unchanged.
  /// </summary>
  private IntPtr SwigDirectorcreatePushSCUriAction([MarshalAs(UnmanagedType.LPWStr)] string sSCUriToPush, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, bool bClearStack) {
    return SCIAction.getCPtr(createPushSCUriAction(sSCUriToPush, sTitle, bClearStack)).Handle;
  }

  /// <summary>
  /// The page count is forwarded without any check, so zero or negative counts reach the override
  /// as is.
  /// </summary>
  private IntPtr SwigDirectorcreatePopBrowseStackAction(int lNumPagesToPop) {
    return SCIAction.getCPtr(createPopBrowseStackAction(lNumPagesToPop)).Handle;
  }

  /// <summary>
  /// The enum cast does no validation, as with createNavigationAction.
  /// </summary>
  private IntPtr SwigDirectorcreateRunWizardAction(int type) {
    return SCIAction.getCPtr(createRunWizardAction((SCRunWizardActionType)type)).Handle;
  }

  /// <summary>
  /// The items pointer becomes an SCIStringArray here, while the menu-and-text variant below wraps
  /// its items as an SCIEnumerator.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayMenuAction([MarshalAs(UnmanagedType.LPWStr)] string sUri, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, IntPtr pItems, int lInitialSelection) {
    return SCIAction.getCPtr(createDisplayMenuAction(sUri, sTitle, sInstructions, (pItems == IntPtr.Zero) ? null : new SCIStringArray(pItems, false), lInitialSelection)).Handle;
  }

  /// <summary>
  /// Each of the two pointers is checked and wrapped on its own, so either one can reach the
  /// override as null while the other is set. The character limit is forwarded unchecked.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayMenuAndTextInputAction([MarshalAs(UnmanagedType.LPWStr)] string sUri, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, bool bDisplayIcons, IntPtr pItems, int lInitialSelection, IntPtr pInitialTextInput, int lMaxNumCharsForTextInput, [MarshalAs(UnmanagedType.LPWStr)] string sEmptyInputErrorMsg) {
    return SCIAction.getCPtr(createDisplayMenuAndTextInputAction(sUri, sTitle, sInstructions, bDisplayIcons, (pItems == IntPtr.Zero) ? null : new SCIEnumerator(pItems, false), lInitialSelection, (pInitialTextInput == IntPtr.Zero) ? null : new SCIResource(pInitialTextInput, false), lMaxNumCharsForTextInput, sEmptyInputErrorMsg)).Handle;
  }

  /// <summary>
  /// A zero validator pointer becomes null. Otherwise it is wrapped as an SCIStringInput with
  /// cMemoryOwn false.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayTextInputAction([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, [MarshalAs(UnmanagedType.LPWStr)] string sInitialText, IntPtr pValidator) {
    return SCIAction.getCPtr(createDisplayTextInputAction(sTitle, sInstructions, sInitialText, (pValidator == IntPtr.Zero) ? null : new SCIStringInput(pValidator, false))).Handle;
  }

  /// <summary>
  /// The two validators are converted independently, so one may be null while the other is not.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayDualTextInputAction([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, [MarshalAs(UnmanagedType.LPWStr)] string sTitleOne, [MarshalAs(UnmanagedType.LPWStr)] string sInitialTextOne, IntPtr pValidatorOne, [MarshalAs(UnmanagedType.LPWStr)] string sTitleTwo, [MarshalAs(UnmanagedType.LPWStr)] string sInitialTextTwo, IntPtr pValidatorTwo) {
    return SCIAction.getCPtr(createDisplayDualTextInputAction(sTitle, sInstructions, sTitleOne, sInitialTextOne, (pValidatorOne == IntPtr.Zero) ? null : new SCIStringInput(pValidatorOne, false), sTitleTwo, sInitialTextTwo, (pValidatorTwo == IntPtr.Zero) ? null : new SCIStringInput(pValidatorTwo, false))).Handle;
  }

  /// <summary>
  /// The range is forwarded as is: nothing checks that lRangeMin is at most lRangeMax, or that
  /// lInitValue lies inside the range.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayIntegerInputAction([MarshalAs(UnmanagedType.LPWStr)] string sUri, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, int lInitValue, int lRangeMin, int lRangeMax) {
    return SCIAction.getCPtr(createDisplayIntegerInputAction(sUri, sTitle, sInstructions, lInitValue, lRangeMin, lRangeMax)).Handle;
  }

  /// <summary>
  /// Both strings are forwarded unchanged.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayTextPaneAction([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sText) {
    return SCIAction.getCPtr(createDisplayTextPaneAction(sTitle, sText)).Handle;
  }

  /// <summary>
  /// The int becomes SCDisplayCustomControlActionType through an unchecked cast.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayCustomControlAction(int type) {
    return SCIAction.getCPtr(createDisplayCustomControlAction((SCDisplayCustomControlActionType)type)).Handle;
  }

  /// <summary>
  /// A zero time pointer becomes null. Otherwise it is wrapped as an SCISystemTime with cMemoryOwn
  /// false.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayDatePickerAction([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, IntPtr pSystemTime) {
    return SCIAction.getCPtr(createDisplayDatePickerAction(sTitle, sInstructions, (pSystemTime == IntPtr.Zero) ? null : new SCISystemTime(pSystemTime, false))).Handle;
  }

  /// <summary>
  /// This is the same pattern as the date picker, but the pointer is wrapped as an SCITime.
  /// </summary>
  private IntPtr SwigDirectorcreateDisplayTimePickerAction([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, IntPtr pTime) {
    return SCIAction.getCPtr(createDisplayTimePickerAction(sTitle, sInstructions, (pTime == IntPtr.Zero) ? null : new SCITime(pTime, false))).Handle;
  }

  /// <summary>
  /// These are the parameter lists that SwigDerivedClassHasMethod matches exactly, and index N
  /// belongs to swigDelegateN. They hold the managed types (enums and wrapper classes) rather than
  /// the int and IntPtr used by the delegates. Static initializers run before any instance
  /// constructor, so they are set before SwigDirectorConnect reads them.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(SCNavigationActionType) };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(SCIOp) };
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(string), typeof(SCIStringArray), typeof(int), typeof(string), typeof(bool), typeof(bool) };
  private static Type[] swigMethodTypes3 = new Type[]{ typeof(string), typeof(int) };
  private static Type[] swigMethodTypes4 = new Type[]{ typeof(string), typeof(SCIEnumerator) };
  private static Type[] swigMethodTypes5 = new Type[]{ typeof(string), typeof(string), typeof(bool) };
  private static Type[] swigMethodTypes6 = new Type[]{ typeof(int) };
  private static Type[] swigMethodTypes7 = new Type[]{ typeof(SCRunWizardActionType) };
  private static Type[] swigMethodTypes8 = new Type[]{ typeof(string), typeof(string), typeof(string), typeof(SCIStringArray), typeof(int) };
  /// <summary>
  /// The order here must match the override's parameters exactly. A mismatch, such as swapping
  /// SCIResource and SCIEnumerator, would make the lookup miss the override.
  /// </summary>
  private static Type[] swigMethodTypes9 = new Type[]{ typeof(string), typeof(string), typeof(string), typeof(bool), typeof(SCIEnumerator), typeof(int), typeof(SCIResource), typeof(int), typeof(string) };
  private static Type[] swigMethodTypes10 = new Type[]{ typeof(string), typeof(string), typeof(string), typeof(SCIStringInput) };
  private static Type[] swigMethodTypes11 = new Type[]{ typeof(string), typeof(string), typeof(string), typeof(string), typeof(SCIStringInput), typeof(string), typeof(string), typeof(SCIStringInput) };
  private static Type[] swigMethodTypes12 = new Type[]{ typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(int) };
  private static Type[] swigMethodTypes13 = new Type[]{ typeof(string), typeof(string) };
  private static Type[] swigMethodTypes14 = new Type[]{ typeof(SCDisplayCustomControlActionType) };
  private static Type[] swigMethodTypes15 = new Type[]{ typeof(string), typeof(string), typeof(SCISystemTime) };
  private static Type[] swigMethodTypes16 = new Type[]{ typeof(string), typeof(string), typeof(SCITime) };
  /// <summary>
  /// These are the native-facing signatures: enums cross as int, objects as IntPtr and strings as
  /// UTF-16. Each must match the slot of the same number in director_connect, and the order in
  /// which they are declared here has no effect.
  /// </summary>
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_0(int type);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_1(IntPtr pSCOp);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_10([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, [MarshalAs(UnmanagedType.LPWStr)] string sInitialText, IntPtr pValidator);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_11([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, [MarshalAs(UnmanagedType.LPWStr)] string sTitleOne, [MarshalAs(UnmanagedType.LPWStr)] string sInitialTextOne, IntPtr pValidatorOne, [MarshalAs(UnmanagedType.LPWStr)] string sTitleTwo, [MarshalAs(UnmanagedType.LPWStr)] string sInitialTextTwo, IntPtr pValidatorTwo);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_12([MarshalAs(UnmanagedType.LPWStr)] string sUri, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, int lInitValue, int lRangeMin, int lRangeMax);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_13([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sText);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_14(int type);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_15([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, IntPtr pSystemTime);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_16([MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, IntPtr pTime);
  /// <summary>
  /// Delegates 2 to 9 are declared after 16, but the suffix number, not their position, ties each
  /// one to its field and its type array.
  /// </summary>
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_2([MarshalAs(UnmanagedType.LPWStr)] string sMenuTitle, IntPtr pMenuLabels, int cancelItemIndex, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, bool bForceVerticalLayout, bool bIsInfoView);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_3([MarshalAs(UnmanagedType.LPWStr)] string sMessage, int lTimeoutInMilliseconds);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_4([MarshalAs(UnmanagedType.LPWStr)] string sMenuTitle, IntPtr pActionDescriptorEnum);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_5([MarshalAs(UnmanagedType.LPWStr)] string sSCUriToPush, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, bool bClearStack);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_6(int lNumPagesToPop);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_7(int type);
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_8([MarshalAs(UnmanagedType.LPWStr)] string sUri, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, IntPtr pItems, int lInitialSelection);
  /// <summary>
  /// This is the longest signature, with two pointers in it, which the callback wraps as an
  /// SCIEnumerator and an SCIResource.
  /// </summary>
  public delegate IntPtr SwigDelegateSCIActionFactorySwigBase_9([MarshalAs(UnmanagedType.LPWStr)] string sUri, [MarshalAs(UnmanagedType.LPWStr)] string sTitle, [MarshalAs(UnmanagedType.LPWStr)] string sInstructions, bool bDisplayIcons, IntPtr pItems, int lInitialSelection, IntPtr pInitialTextInput, int lMaxNumCharsForTextInput, [MarshalAs(UnmanagedType.LPWStr)] string sEmptyInputErrorMsg);
}
}
