/*
 * Lets C# code implement the native browse-item interface by subclassing, with the native side
 * calling back into managed overrides. The public constructor creates the native object, hands it
 * a weak handle to this managed instance, and then reflects over the runtime type to find which of
 * the 45 virtual methods a subclass overrides. Each override found is wrapped in a delegate, and
 * all 45 slots go to the native side in one call, null where nothing is overridden. Native
 * callbacks land in the private SwigDirector methods. These turn raw pointers and ints into
 * managed wrappers and enums, call the virtual method, and turn the result back into a pointer,
 * int or wide string.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop
{

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base class for managed browse items whose behaviour the native library calls back into. A
/// subclass overrides any of the SCIBrowseItem virtual methods, and only those overrides are routed
/// from native code.
/// </summary>
public class SCIBrowseItemSwigBase : SCIBrowseItem {
  /// <summary>
  /// Pointer to the native object as this type, before any upcast. The base class receives the
  /// upcast pointer instead, so the two may differ. HandleRef keeps this instance reachable for the
  /// length of each P/Invoke call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The delegate fields 0 to 44 stay null unless the matching method is overridden. Holding them
  /// in fields keeps each delegate reachable for as long as this object is, while native code holds
  /// its function pointer.
  /// </summary>
  private SwigDelegateSCIBrowseItemSwigBase_0 swigDelegate0;
  private SwigDelegateSCIBrowseItemSwigBase_1 swigDelegate1;
  private SwigDelegateSCIBrowseItemSwigBase_2 swigDelegate2;
  private SwigDelegateSCIBrowseItemSwigBase_3 swigDelegate3;
  private SwigDelegateSCIBrowseItemSwigBase_4 swigDelegate4;
  private SwigDelegateSCIBrowseItemSwigBase_5 swigDelegate5;
  private SwigDelegateSCIBrowseItemSwigBase_6 swigDelegate6;
  private SwigDelegateSCIBrowseItemSwigBase_7 swigDelegate7;
  private SwigDelegateSCIBrowseItemSwigBase_8 swigDelegate8;
  private SwigDelegateSCIBrowseItemSwigBase_9 swigDelegate9;
  private SwigDelegateSCIBrowseItemSwigBase_10 swigDelegate10;
  private SwigDelegateSCIBrowseItemSwigBase_11 swigDelegate11;
  private SwigDelegateSCIBrowseItemSwigBase_12 swigDelegate12;
  private SwigDelegateSCIBrowseItemSwigBase_13 swigDelegate13;
  private SwigDelegateSCIBrowseItemSwigBase_14 swigDelegate14;
  private SwigDelegateSCIBrowseItemSwigBase_15 swigDelegate15;
  private SwigDelegateSCIBrowseItemSwigBase_16 swigDelegate16;
  private SwigDelegateSCIBrowseItemSwigBase_17 swigDelegate17;
  private SwigDelegateSCIBrowseItemSwigBase_18 swigDelegate18;
  private SwigDelegateSCIBrowseItemSwigBase_19 swigDelegate19;
  private SwigDelegateSCIBrowseItemSwigBase_20 swigDelegate20;
  private SwigDelegateSCIBrowseItemSwigBase_21 swigDelegate21;
  private SwigDelegateSCIBrowseItemSwigBase_22 swigDelegate22;
  private SwigDelegateSCIBrowseItemSwigBase_23 swigDelegate23;
  private SwigDelegateSCIBrowseItemSwigBase_24 swigDelegate24;
  private SwigDelegateSCIBrowseItemSwigBase_25 swigDelegate25;
  private SwigDelegateSCIBrowseItemSwigBase_26 swigDelegate26;
  private SwigDelegateSCIBrowseItemSwigBase_27 swigDelegate27;
  private SwigDelegateSCIBrowseItemSwigBase_28 swigDelegate28;
  private SwigDelegateSCIBrowseItemSwigBase_29 swigDelegate29;
  private SwigDelegateSCIBrowseItemSwigBase_30 swigDelegate30;
  private SwigDelegateSCIBrowseItemSwigBase_31 swigDelegate31;
  private SwigDelegateSCIBrowseItemSwigBase_32 swigDelegate32;
  private SwigDelegateSCIBrowseItemSwigBase_33 swigDelegate33;
  private SwigDelegateSCIBrowseItemSwigBase_34 swigDelegate34;
  private SwigDelegateSCIBrowseItemSwigBase_35 swigDelegate35;
  private SwigDelegateSCIBrowseItemSwigBase_36 swigDelegate36;
  private SwigDelegateSCIBrowseItemSwigBase_37 swigDelegate37;
  private SwigDelegateSCIBrowseItemSwigBase_38 swigDelegate38;
  private SwigDelegateSCIBrowseItemSwigBase_39 swigDelegate39;
  private SwigDelegateSCIBrowseItemSwigBase_40 swigDelegate40;
  private SwigDelegateSCIBrowseItemSwigBase_41 swigDelegate41;
  private SwigDelegateSCIBrowseItemSwigBase_42 swigDelegate42;
  private SwigDelegateSCIBrowseItemSwigBase_43 swigDelegate43;
  private SwigDelegateSCIBrowseItemSwigBase_44 swigDelegate44;

  /// <summary>
  /// Wraps an existing native pointer and uses the native delete function for this type as the
  /// destructor passed to the base class.
  /// </summary>
  internal SCIBrowseItemSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBrowseItemSwigBase)) {}

  /// <summary>
  /// The base class gets the upcast pointer plus the ownership flag and destructor, while swigCPtr
  /// keeps the original pointer. Calls that need this exact type use swigCPtr, and calls made
  /// through the base type use the upcast one.
  /// </summary>
  internal SCIBrowseItemSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBrowseItemSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null object to a zero handle, so passing null to native code sends a null pointer
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(SCIBrowseItemSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the pointer as this type, not the upcast pointer held by the base class.
  /// </summary>
  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer does not delete the native object itself; it only calls MarkObjectToBeFreed and
  /// leaves the work to that path.
  /// </summary>
  ~SCIBrowseItemSwigBase() {
    MarkObjectToBeFreed();
  }

  /// <summary>
  /// Adds nothing to the base behaviour; it forwards straight to the base implementation.
  /// </summary>
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
  /// <summary>
  /// Native entry point that stores the managed object handle inside the native object.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIBrowseItemSwigBase_object_connect")]
  private static extern void SCIBrowseItemSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  /// <summary>
  /// The handle is weak, so the native side's reference does not keep this instance alive. The
  /// native side receives the handle as a plain IntPtr from GCHandle.ToIntPtr.
  /// </summary>
  private void SwigObjectConnect() {
    GCHandle weakThisHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIBrowseItemSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(weakThisHandle));
  }

  /// <summary>
  /// Creates a new native object owned by this wrapper (cMemoryOwn is true). It then links the
  /// managed object, and only after that registers the callbacks. So the native side holds the
  /// managed handle before any delegate can be invoked.
  /// </summary>
  public SCIBrowseItemSwigBase() : this(sclibPINVOKE.new_SCIBrowseItemSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Each check pairs a method name with a fixed parameter type list. For example, if a subclass
  /// overrides getPrimaryTitle(), swigDelegate9 becomes a delegate to SwigDirectorgetPrimaryTitle;
  /// otherwise slot 9 stays null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("subscribe", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIBrowseItemSwigBase_0(SwigDirectorsubscribe);
    if (SwigDerivedClassHasMethod("unsubscribe", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIBrowseItemSwigBase_1(SwigDirectorunsubscribe);
    if (SwigDerivedClassHasMethod("getSCUri", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIBrowseItemSwigBase_2(SwigDirectorgetSCUri);
    if (SwigDerivedClassHasMethod("canPush", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIBrowseItemSwigBase_3(SwigDirectorcanPush);
    if (SwigDerivedClassHasMethod("canActOn", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIBrowseItemSwigBase_4(SwigDirectorcanActOn);
    if (SwigDerivedClassHasMethod("getMoreMenuDataSource", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIBrowseItemSwigBase_5(SwigDirectorgetMoreMenuDataSource);
    if (SwigDerivedClassHasMethod("hasMoreMenu", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIBrowseItemSwigBase_6(SwigDirectorhasMoreMenu);
    if (SwigDerivedClassHasMethod("getActions", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIBrowseItemSwigBase_7(SwigDirectorgetActions);
    if (SwigDerivedClassHasMethod("getFilteredActions", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCIBrowseItemSwigBase_8(SwigDirectorgetFilteredActions);
    if (SwigDerivedClassHasMethod("getPrimaryTitle", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCIBrowseItemSwigBase_9(SwigDirectorgetPrimaryTitle);
    if (SwigDerivedClassHasMethod("getPrimaryAdornedTitle", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateSCIBrowseItemSwigBase_10(SwigDirectorgetPrimaryAdornedTitle);
    if (SwigDerivedClassHasMethod("isSecondaryTitleValid", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateSCIBrowseItemSwigBase_11(SwigDirectorisSecondaryTitleValid);
    if (SwigDerivedClassHasMethod("getSecondaryTitle", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateSCIBrowseItemSwigBase_12(SwigDirectorgetSecondaryTitle);
    if (SwigDerivedClassHasMethod("getAccessibleSubtitle", swigMethodTypes13))
      swigDelegate13 = new SwigDelegateSCIBrowseItemSwigBase_13(SwigDirectorgetAccessibleSubtitle);
    if (SwigDerivedClassHasMethod("isBrowseItemTextAvailable", swigMethodTypes14))
      swigDelegate14 = new SwigDelegateSCIBrowseItemSwigBase_14(SwigDirectorisBrowseItemTextAvailable);
    // getBrowseItemText has two overloads, one with a bool. Parameter lists 15 and 16 tell them
    // apart, so overriding only one fills only its own slot.
    if (SwigDerivedClassHasMethod("getBrowseItemText", swigMethodTypes15))
      swigDelegate15 = new SwigDelegateSCIBrowseItemSwigBase_15(SwigDirectorgetBrowseItemText__SWIG_0);
    if (SwigDerivedClassHasMethod("getBrowseItemText", swigMethodTypes16))
      swigDelegate16 = new SwigDelegateSCIBrowseItemSwigBase_16(SwigDirectorgetBrowseItemText__SWIG_1);
    // getAlbumArtURL has three overloads: no arguments, size, and size plus index. Slots 17, 18
    // and 20 are each chosen by their own type list.
    if (SwigDerivedClassHasMethod("getAlbumArtURL", swigMethodTypes17))
      swigDelegate17 = new SwigDelegateSCIBrowseItemSwigBase_17(SwigDirectorgetAlbumArtURL__SWIG_0);
    if (SwigDerivedClassHasMethod("getAlbumArtURL", swigMethodTypes18))
      swigDelegate18 = new SwigDelegateSCIBrowseItemSwigBase_18(SwigDirectorgetAlbumArtURL__SWIG_1);
    if (SwigDerivedClassHasMethod("getNumberOfAlbumArtURLs", swigMethodTypes19))
      swigDelegate19 = new SwigDelegateSCIBrowseItemSwigBase_19(SwigDirectorgetNumberOfAlbumArtURLs);
    if (SwigDerivedClassHasMethod("getAlbumArtURL", swigMethodTypes20))
      swigDelegate20 = new SwigDelegateSCIBrowseItemSwigBase_20(SwigDirectorgetAlbumArtURL__SWIG_2);
    // The two getAlbumArt overloads (size, and size plus index) fill slots 21 and 22 separately.
    if (SwigDerivedClassHasMethod("getAlbumArt", swigMethodTypes21))
      swigDelegate21 = new SwigDelegateSCIBrowseItemSwigBase_21(SwigDirectorgetAlbumArt__SWIG_0);
    if (SwigDerivedClassHasMethod("getAlbumArt", swigMethodTypes22))
      swigDelegate22 = new SwigDelegateSCIBrowseItemSwigBase_22(SwigDirectorgetAlbumArt__SWIG_1);
    if (SwigDerivedClassHasMethod("resolveArtworkUrls", swigMethodTypes23))
      swigDelegate23 = new SwigDelegateSCIBrowseItemSwigBase_23(SwigDirectorresolveArtworkUrls);
    if (SwigDerivedClassHasMethod("hasOrdinal", swigMethodTypes24))
      swigDelegate24 = new SwigDelegateSCIBrowseItemSwigBase_24(SwigDirectorhasOrdinal);
    if (SwigDerivedClassHasMethod("getOrdinal", swigMethodTypes25))
      swigDelegate25 = new SwigDelegateSCIBrowseItemSwigBase_25(SwigDirectorgetOrdinal);
    if (SwigDerivedClassHasMethod("showProgressInfo", swigMethodTypes26))
      swigDelegate26 = new SwigDelegateSCIBrowseItemSwigBase_26(SwigDirectorshowProgressInfo);
    if (SwigDerivedClassHasMethod("isCompletelyPlayed", swigMethodTypes27))
      swigDelegate27 = new SwigDelegateSCIBrowseItemSwigBase_27(SwigDirectorisCompletelyPlayed);
    if (SwigDerivedClassHasMethod("getDurationMillis", swigMethodTypes28))
      swigDelegate28 = new SwigDelegateSCIBrowseItemSwigBase_28(SwigDirectorgetDurationMillis);
    if (SwigDerivedClassHasMethod("getResumeOffsetMillis", swigMethodTypes29))
      swigDelegate29 = new SwigDelegateSCIBrowseItemSwigBase_29(SwigDirectorgetResumeOffsetMillis);
    // The two getAlbumArtType overloads, without and with an index, map to slots 30 and 31.
    if (SwigDerivedClassHasMethod("getAlbumArtType", swigMethodTypes30))
      swigDelegate30 = new SwigDelegateSCIBrowseItemSwigBase_30(SwigDirectorgetAlbumArtType__SWIG_0);
    if (SwigDerivedClassHasMethod("getAlbumArtType", swigMethodTypes31))
      swigDelegate31 = new SwigDelegateSCIBrowseItemSwigBase_31(SwigDirectorgetAlbumArtType__SWIG_1);
    if (SwigDerivedClassHasMethod("getAlbumArtAdornmentImageResource", swigMethodTypes32))
      swigDelegate32 = new SwigDelegateSCIBrowseItemSwigBase_32(SwigDirectorgetAlbumArtAdornmentImageResource);
    if (SwigDerivedClassHasMethod("getAttributes", swigMethodTypes33))
      swigDelegate33 = new SwigDelegateSCIBrowseItemSwigBase_33(SwigDirectorgetAttributes);
    if (SwigDerivedClassHasMethod("isParentOfSearch", swigMethodTypes34))
      swigDelegate34 = new SwigDelegateSCIBrowseItemSwigBase_34(SwigDirectorisParentOfSearch);
    if (SwigDerivedClassHasMethod("isDataAvailable", swigMethodTypes35))
      swigDelegate35 = new SwigDelegateSCIBrowseItemSwigBase_35(SwigDirectorisDataAvailable);
    if (SwigDerivedClassHasMethod("isPlaying", swigMethodTypes36))
      swigDelegate36 = new SwigDelegateSCIBrowseItemSwigBase_36(SwigDirectorisPlaying);
    if (SwigDerivedClassHasMethod("showExplicitBadge", swigMethodTypes37))
      swigDelegate37 = new SwigDelegateSCIBrowseItemSwigBase_37(SwigDirectorshowExplicitBadge);
    if (SwigDerivedClassHasMethod("isUnavailable", swigMethodTypes38))
      swigDelegate38 = new SwigDelegateSCIBrowseItemSwigBase_38(SwigDirectorisUnavailable);
    if (SwigDerivedClassHasMethod("getChildDataSource", swigMethodTypes39))
      swigDelegate39 = new SwigDelegateSCIBrowseItemSwigBase_39(SwigDirectorgetChildDataSource);
    if (SwigDerivedClassHasMethod("getServiceAttributionLogo", swigMethodTypes40))
      swigDelegate40 = new SwigDelegateSCIBrowseItemSwigBase_40(SwigDirectorgetServiceAttributionLogo);
    if (SwigDerivedClassHasMethod("isLoading", swigMethodTypes41))
      swigDelegate41 = new SwigDelegateSCIBrowseItemSwigBase_41(SwigDirectorisLoading);
    if (SwigDerivedClassHasMethod("upnpClass", swigMethodTypes42))
      swigDelegate42 = new SwigDelegateSCIBrowseItemSwigBase_42(SwigDirectorupnpClass);
    if (SwigDerivedClassHasMethod("isWelratraRadio", swigMethodTypes43))
      swigDelegate43 = new SwigDelegateSCIBrowseItemSwigBase_43(SwigDirectorisWelratraRadio);
    if (SwigDerivedClassHasMethod("getExtension", swigMethodTypes44))
      swigDelegate44 = new SwigDelegateSCIBrowseItemSwigBase_44(SwigDirectorgetExtension);
    // Every slot is passed in fixed order 0 to 44, so a delegate's position must match the
    // callback index the native side expects. Null entries mean that method is not overridden in
    // managed code.
    sclibPINVOKE.SCIBrowseItemSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13, swigDelegate14, swigDelegate15, swigDelegate16, swigDelegate17, swigDelegate18, swigDelegate19, swigDelegate20, swigDelegate21, swigDelegate22, swigDelegate23, swigDelegate24, swigDelegate25, swigDelegate26, swigDelegate27, swigDelegate28, swigDelegate29, swigDelegate30, swigDelegate31, swigDelegate32, swigDelegate33, swigDelegate34, swigDelegate35, swigDelegate36, swigDelegate37, swigDelegate38, swigDelegate39, swigDelegate40, swigDelegate41, swigDelegate42, swigDelegate43, swigDelegate44);
  }

  /// <summary>
  /// Looks up the most-derived public or non-public instance method with exactly these parameter
  /// types. It returns true only when that method is declared in a strict subclass, since
  /// IsSubclassOf is false for SCIBrowseItemSwigBase itself. For a class Foo that overrides
  /// getSCUri, DeclaringType is Foo and the result is true; without the override, the declaring
  /// type is this class or its base and the result is false. methodInfo is used without a null
  /// check, so each name and type list must resolve.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIBrowseItemSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// A zero pointer becomes null; otherwise the sink is wrapped with the ownership flag set to true
  /// before the override is called.
  /// </summary>
  private void SwigDirectorsubscribe(IntPtr pEventSink, bool bNotifyIfDataAlreadyAvailable) {
    subscribe((pEventSink == IntPtr.Zero) ? null : new SCIEventSink(pEventSink, true), bNotifyIfDataAlreadyAvailable);
  }

  /// <summary>
  /// Same pointer-to-wrapper rule as subscribe: zero maps to null, and any other value is wrapped
  /// with the ownership flag set to true.
  /// </summary>
  private void SwigDirectorunsubscribe(IntPtr pEventSink) {
    unsubscribe((pEventSink == IntPtr.Zero) ? null : new SCIEventSink(pEventSink, true));
  }

  /// <summary>
  /// String results are marshalled back to native code as wide (UTF-16) strings because of the
  /// LPWStr return attribute.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetSCUri() {
    return getSCUri();
  }

  private bool SwigDirectorcanPush() {
    return canPush();
  }

  private bool SwigDirectorcanActOn() {
    return canActOn();
  }

  /// <summary>
  /// The override returns a managed wrapper, and its getCPtr handle is passed back to native code
  /// as a raw pointer.
  /// </summary>
  private IntPtr SwigDirectorgetMoreMenuDataSource() {
    return SCIBrowseDataSource.getCPtr(getMoreMenuDataSource()).Handle;
  }

  private bool SwigDirectorhasMoreMenu() {
    return hasMoreMenu();
  }

  /// <summary>
  /// The enumerator returned by the override goes back to native code as its raw pointer, taken
  /// from the wrapper's getCPtr.
  /// </summary>
  private IntPtr SwigDirectorgetActions() {
    return SCIEnumerator.getCPtr(getActions()).Handle;
  }

  /// <summary>
  /// The filter pointer is wrapped only when non-zero, so an override can receive null. The
  /// returned enumerator is then turned back into a raw pointer.
  /// </summary>
  private IntPtr SwigDirectorgetFilteredActions(IntPtr filter) {
    return SCIEnumerator.getCPtr(getFilteredActions((filter == IntPtr.Zero) ? null : new SCIActionFilter(filter, true))).Handle;
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetPrimaryTitle() {
    return getPrimaryTitle();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetPrimaryAdornedTitle() {
    return getPrimaryAdornedTitle();
  }

  private bool SwigDirectorisSecondaryTitleValid() {
    return isSecondaryTitleValid();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetSecondaryTitle() {
    return getSecondaryTitle();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetAccessibleSubtitle() {
    return getAccessibleSubtitle();
  }

  /// <summary>
  /// The int from native code is cast straight to SCBrowseItemText without a range check, so any
  /// value, named or not, reaches the override.
  /// </summary>
  private bool SwigDirectorisBrowseItemTextAvailable(int desiredText) {
    return isBrowseItemTextAvailable((SCIBrowseItem.SCBrowseItemText)desiredText);
  }

  /// <summary>
  /// Overload with the strip flag; the enum argument is cast without checks, as in
  /// isBrowseItemTextAvailable.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetBrowseItemText__SWIG_0(int desiredText, bool bStripHTML) {
    return getBrowseItemText((SCIBrowseItem.SCBrowseItemText)desiredText, bStripHTML);
  }

  /// <summary>
  /// Overload without the strip flag; it calls the one-argument getBrowseItemText, not the
  /// two-argument one.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetBrowseItemText__SWIG_1(int desiredText) {
    return getBrowseItemText((SCIBrowseItem.SCBrowseItemText)desiredText);
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetAlbumArtURL__SWIG_0() {
    return getAlbumArtURL();
  }

  /// <summary>
  /// Passes the requested image size through unchanged as a uint.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetAlbumArtURL__SWIG_1(uint ulImageSize) {
    return getAlbumArtURL(ulImageSize);
  }

  /// <summary>
  /// Count of album art URLs, returned as an unsigned value; the index overloads below take an
  /// index as a separate uint.
  /// </summary>
  private uint SwigDirectorgetNumberOfAlbumArtURLs() {
    return getNumberOfAlbumArtURLs();
  }

  /// <summary>
  /// Both size and index pass through unchanged; any bounds handling is up to the override.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetAlbumArtURL__SWIG_2(uint ulImageSize, uint nIndex) {
    return getAlbumArtURL(ulImageSize, nIndex);
  }

  /// <summary>
  /// The image resource returned by the override goes back to native code as a raw pointer from
  /// SCImageResource.getCPtr.
  /// </summary>
  private IntPtr SwigDirectorgetAlbumArt__SWIG_0(uint ulImageSize) {
    return SCImageResource.getCPtr(getAlbumArt(ulImageSize)).Handle;
  }

  /// <summary>
  /// Same conversion as the size-only overload, with the index passed through as given.
  /// </summary>
  private IntPtr SwigDirectorgetAlbumArt__SWIG_1(uint ulImageSize, uint nIndex) {
    return SCImageResource.getCPtr(getAlbumArt(ulImageSize, nIndex)).Handle;
  }

  private bool SwigDirectorresolveArtworkUrls() {
    return resolveArtworkUrls();
  }

  private bool SwigDirectorhasOrdinal() {
    return hasOrdinal();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetOrdinal() {
    return getOrdinal();
  }

  private bool SwigDirectorshowProgressInfo() {
    return showProgressInfo();
  }

  private bool SwigDirectorisCompletelyPlayed() {
    return isCompletelyPlayed();
  }

  /// <summary>
  /// Durations and offsets cross the boundary as signed 32-bit milliseconds.
  /// </summary>
  private int SwigDirectorgetDurationMillis() {
    return getDurationMillis();
  }

  private int SwigDirectorgetResumeOffsetMillis() {
    return getResumeOffsetMillis();
  }

  /// <summary>
  /// The enum result is cast to int for native code; the reverse of the casts used for incoming
  /// enum arguments.
  /// </summary>
  private int SwigDirectorgetAlbumArtType__SWIG_0() {
    return (int)getAlbumArtType();
  }

  /// <summary>
  /// Index overload of the same enum-to-int conversion.
  /// </summary>
  private int SwigDirectorgetAlbumArtType__SWIG_1(uint nIndex) {
    return (int)getAlbumArtType(nIndex);
  }

  private IntPtr SwigDirectorgetAlbumArtAdornmentImageResource() {
    return SCImageResource.getCPtr(getAlbumArtAdornmentImageResource()).Handle;
  }

  /// <summary>
  /// The property bag from the override returns as its raw pointer.
  /// </summary>
  private IntPtr SwigDirectorgetAttributes() {
    return SCIPropertyBag.getCPtr(getAttributes()).Handle;
  }

  private bool SwigDirectorisParentOfSearch() {
    return isParentOfSearch();
  }

  private bool SwigDirectorisDataAvailable() {
    return isDataAvailable();
  }

  private bool SwigDirectorisPlaying() {
    return isPlaying();
  }

  private bool SwigDirectorshowExplicitBadge() {
    return showExplicitBadge();
  }

  private bool SwigDirectorisUnavailable() {
    return isUnavailable();
  }

  /// <summary>
  /// Child data source is returned as a raw pointer, in the same way as getMoreMenuDataSource.
  /// </summary>
  private IntPtr SwigDirectorgetChildDataSource() {
    return SCIBrowseDataSource.getCPtr(getChildDataSource()).Handle;
  }

  /// <summary>
  /// The logo type arrives as an int and is cast unchecked to ServiceAttributionLogoType. The image
  /// resource result goes back as a raw pointer.
  /// </summary>
  private IntPtr SwigDirectorgetServiceAttributionLogo(int pType) {
    return SCImageResource.getCPtr(getServiceAttributionLogo((ServiceAttributionLogoType)pType)).Handle;
  }

  private bool SwigDirectorisLoading() {
    return isLoading();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorupnpClass() {
    return upnpClass();
  }

  private bool SwigDirectorisWelratraRadio() {
    return isWelratraRadio();
  }

  /// <summary>
  /// The page extension object from the override is handed back as its raw pointer.
  /// </summary>
  private IntPtr SwigDirectorgetExtension() {
    return SCIBrowsePageExtension.getCPtr(getExtension()).Handle;
  }

  /// <summary>
  /// Delegate types 0 to 44 give the native-facing signature of each callback slot. Their index
  /// matches the field, the SwigDirector method and the swigMethodTypes array with the same number.
  /// Managed wrapper arguments appear here as IntPtr and enums as int.
  /// </summary>
  public delegate void SwigDelegateSCIBrowseItemSwigBase_0(IntPtr pEventSink, bool bNotifyIfDataAlreadyAvailable);
  public delegate void SwigDelegateSCIBrowseItemSwigBase_1(IntPtr pEventSink);
  /// <summary>
  /// String-returning delegates carry the LPWStr return attribute, so results cross as wide
  /// strings, matching the SwigDirector methods they wrap.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBrowseItemSwigBase_2();
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_3();
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_4();
  public delegate IntPtr SwigDelegateSCIBrowseItemSwigBase_5();
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_6();
  public delegate IntPtr SwigDelegateSCIBrowseItemSwigBase_7();
  public delegate IntPtr SwigDelegateSCIBrowseItemSwigBase_8(IntPtr filter);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBrowseItemSwigBase_9();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBrowseItemSwigBase_10();
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_11();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBrowseItemSwigBase_12();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBrowseItemSwigBase_13();
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_14(int desiredText);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBrowseItemSwigBase_15(int desiredText, bool bStripHTML);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBrowseItemSwigBase_16(int desiredText);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBrowseItemSwigBase_17();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBrowseItemSwigBase_18(uint ulImageSize);
  public delegate uint SwigDelegateSCIBrowseItemSwigBase_19();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBrowseItemSwigBase_20(uint ulImageSize, uint nIndex);
  public delegate IntPtr SwigDelegateSCIBrowseItemSwigBase_21(uint ulImageSize);
  public delegate IntPtr SwigDelegateSCIBrowseItemSwigBase_22(uint ulImageSize, uint nIndex);
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_23();
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_24();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBrowseItemSwigBase_25();
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_26();
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_27();
  public delegate int SwigDelegateSCIBrowseItemSwigBase_28();
  public delegate int SwigDelegateSCIBrowseItemSwigBase_29();
  public delegate int SwigDelegateSCIBrowseItemSwigBase_30();
  public delegate int SwigDelegateSCIBrowseItemSwigBase_31(uint nIndex);
  public delegate IntPtr SwigDelegateSCIBrowseItemSwigBase_32();
  public delegate IntPtr SwigDelegateSCIBrowseItemSwigBase_33();
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_34();
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_35();
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_36();
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_37();
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_38();
  public delegate IntPtr SwigDelegateSCIBrowseItemSwigBase_39();
  public delegate IntPtr SwigDelegateSCIBrowseItemSwigBase_40(int pType);
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_41();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIBrowseItemSwigBase_42();
  public delegate bool SwigDelegateSCIBrowseItemSwigBase_43();
  public delegate IntPtr SwigDelegateSCIBrowseItemSwigBase_44();

  /// <summary>
  /// Parameter type lists for the reflection lookup use managed types, such as SCIEventSink and the
  /// enums, not the IntPtr or int of the delegates. That is the signature a subclass's override
  /// actually has.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(SCIEventSink), typeof(bool) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(SCIEventSink) };
  /// <summary>
  /// Empty arrays match only the parameterless overload, which is how getAlbumArtURL() in slot 17
  /// is told apart from its overloads in 18 and 20.
  /// </summary>
  private static Type[] swigMethodTypes2 = new Type[] { };
  private static Type[] swigMethodTypes3 = new Type[] { };
  private static Type[] swigMethodTypes4 = new Type[] { };
  private static Type[] swigMethodTypes5 = new Type[] { };
  private static Type[] swigMethodTypes6 = new Type[] { };
  private static Type[] swigMethodTypes7 = new Type[] { };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(SCIActionFilter) };
  private static Type[] swigMethodTypes9 = new Type[] { };
  private static Type[] swigMethodTypes10 = new Type[] { };
  private static Type[] swigMethodTypes11 = new Type[] { };
  private static Type[] swigMethodTypes12 = new Type[] { };
  private static Type[] swigMethodTypes13 = new Type[] { };
  private static Type[] swigMethodTypes14 = new Type[] { typeof(SCIBrowseItem.SCBrowseItemText) };
  private static Type[] swigMethodTypes15 = new Type[] { typeof(SCIBrowseItem.SCBrowseItemText), typeof(bool) };
  private static Type[] swigMethodTypes16 = new Type[] { typeof(SCIBrowseItem.SCBrowseItemText) };
  private static Type[] swigMethodTypes17 = new Type[] { };
  private static Type[] swigMethodTypes18 = new Type[] { typeof(uint) };
  private static Type[] swigMethodTypes19 = new Type[] { };
  private static Type[] swigMethodTypes20 = new Type[] { typeof(uint), typeof(uint) };
  private static Type[] swigMethodTypes21 = new Type[] { typeof(uint) };
  private static Type[] swigMethodTypes22 = new Type[] { typeof(uint), typeof(uint) };
  private static Type[] swigMethodTypes23 = new Type[] { };
  private static Type[] swigMethodTypes24 = new Type[] { };
  private static Type[] swigMethodTypes25 = new Type[] { };
  private static Type[] swigMethodTypes26 = new Type[] { };
  private static Type[] swigMethodTypes27 = new Type[] { };
  private static Type[] swigMethodTypes28 = new Type[] { };
  private static Type[] swigMethodTypes29 = new Type[] { };
  private static Type[] swigMethodTypes30 = new Type[] { };
  private static Type[] swigMethodTypes31 = new Type[] { typeof(uint) };
  private static Type[] swigMethodTypes32 = new Type[] { };
  private static Type[] swigMethodTypes33 = new Type[] { };
  private static Type[] swigMethodTypes34 = new Type[] { };
  private static Type[] swigMethodTypes35 = new Type[] { };
  private static Type[] swigMethodTypes36 = new Type[] { };
  private static Type[] swigMethodTypes37 = new Type[] { };
  private static Type[] swigMethodTypes38 = new Type[] { };
  private static Type[] swigMethodTypes39 = new Type[] { };
  /// <summary>
  /// Uses the enum type, so only an override taking ServiceAttributionLogoType fills slot 40.
  /// </summary>
  private static Type[] swigMethodTypes40 = new Type[] { typeof(ServiceAttributionLogoType) };
  private static Type[] swigMethodTypes41 = new Type[] { };
  private static Type[] swigMethodTypes42 = new Type[] { };
  private static Type[] swigMethodTypes43 = new Type[] { };
  private static Type[] swigMethodTypes44 = new Type[] { };
}

}
