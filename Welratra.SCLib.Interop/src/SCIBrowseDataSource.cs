/*
 * Managed wrappers over two native objects, a browse data source and the items it lists, each
 * holding a native pointer and forwarding its methods through sclibPINVOKE. A caller walks a
 * browse tree by reading a data source's item count, fetching items by index, and opening an
 * item's child or more-menu data source, which yields another data source wrapper. Enum arguments
 * cross as plain ints and enum results are cast back from ints. Methods returning native objects
 * build a new managed wrapper on each call and give null for a zero pointer, while image methods
 * wrap the returned value with no such check.
 */
namespace Welratra.SCLib.Interop {
/// <summary>
/// Wrapper for a native browse data source; every instance method except getNativeCPtr passes
/// swigCPtr to a matching SCIBrowseDataSource_* entry point and returns its result, converted where
/// the type needs it.
/// </summary>
public class SCIBrowseDataSource : SCIObj {
  /// <summary>
  /// Native pointer as this class sees it, paired with this wrapper so the wrapper stays reachable
  /// until each native call using it returns.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Supplies delete_SCIBrowseDataSource as the destructor delegate, so callers that hold only a
  /// raw pointer and an ownership flag need not name a destructor.
  /// </summary>
  internal SCIBrowseDataSource(System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBrowseDataSource)) {
  }

  /// <summary>
  /// The base class receives the pointer converted by SCIBrowseDataSource_SWIGUpcast, while
  /// swigCPtr keeps the unconverted pointer; the methods below all use swigCPtr, so the
  /// SCIBrowseDataSource_* entry points get the pointer as it came in.
  /// </summary>
  internal SCIBrowseDataSource(System.IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base (sclibPINVOKE.SCIBrowseDataSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate)
  {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a HandleRef around IntPtr.Zero, so passing null here hands the native
  /// call a zero pointer rather than throwing.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(SCIBrowseDataSource obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the unconverted pointer held in swigCPtr, not the converted one given to the base
  /// class.
  /// </summary>
  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer runs no native call itself; it hands cleanup to MarkObjectToBeFreed, whose
  /// override here just passes on to SCIObj.
  /// </summary>
  ~SCIBrowseDataSource() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
/// <summary>
/// Values cross to native code as ints through (int) casts, so each member's number, not its name,
/// is what the native side reads; inserting a member before another shifts every later value.
/// </summary>
public enum PresentationTextType {
    /// <summary>
    /// The unnamed members count on from 0, so TEXT_TYPE_SUBTITLE is 2, TEXT_TYPE_EMPTY_MESSAGE is
    /// 6, TEXT_TYPE_LAST_ERROR_MESSAGE is 8 and TEXT_TYPE_HEADER is 13.
    /// </summary>
    TEXT_TYPE_TITLE=0,
    TEXT_TYPE_TITLE_EDITING,
    TEXT_TYPE_SUBTITLE,
    TEXT_TYPE_BUTTON_TITLE,
    TEXT_TYPE_EDIT_MENU_TITLE,
    TEXT_TYPE_EMPTY_MESSAGE_HEADER,
    TEXT_TYPE_EMPTY_MESSAGE,
    TEXT_TYPE_EMPTY_MESSAGE_PINNED,
    TEXT_TYPE_LAST_ERROR_MESSAGE,
    TEXT_TYPE_SUMMARY,
    TEXT_TYPE_LINE_1,
    TEXT_TYPE_LINE_2,
    TEXT_TYPE_LINE_3,
    TEXT_TYPE_HEADER,
    /// <summary>
    /// The remaining names are aliases, not new values: TITLE_DEFAULT is 0, TITLE_EDIT 1,
    /// SUBTITLE_DEFAULT 2, BUTTON_EDIT 3, MENU_EDIT 4, MESSAGE_EMPTY 6 and MESSAGE_LAST_ERROR 8, so
    /// for example getPresentationText(MESSAGE_EMPTY) sends the same 6 as TEXT_TYPE_EMPTY_MESSAGE.
    /// </summary>
    TITLE_DEFAULT=TEXT_TYPE_TITLE,
    TITLE_EDIT=TEXT_TYPE_TITLE_EDITING,
    BUTTON_EDIT=TEXT_TYPE_BUTTON_TITLE,
    MENU_EDIT=TEXT_TYPE_EDIT_MENU_TITLE,
    MESSAGE_EMPTY=TEXT_TYPE_EMPTY_MESSAGE,
    MESSAGE_LAST_ERROR=TEXT_TYPE_LAST_ERROR_MESSAGE,
    SUBTITLE_DEFAULT=TEXT_TYPE_SUBTITLE
  }

  /// <summary>
  /// Counts from ARTWORK_DEFAULT at 0 to ARTWORK_BRAND_LOGO at 6; it selects which artwork the
  /// artwork, URL, art-type and preferred-size methods below refer to.
  /// </summary>
  public enum PresentationArtworkType {
    ARTWORK_DEFAULT=0,
    ARTWORK_MISSING,
    ARTWORK_EMPTY,
    ARTWORK_ERROR,
    ARTWORK_CONTENT_LOGO,
    ARTWORK_BRAND_BACKGROUND,
    ARTWORK_BRAND_LOGO
  }

  public enum PresentationHeaderType {
    HEADER_DEFAULT=0,
    HEADER_EDITING,
    HEADER_SERVICE
  }

  public enum PresentationEmptyActionStyle {
    EMPTY_ACTION_STYLE_BUTTON=0,
    EMPTY_ACTION_STYLE_LABEL
  }

  public enum PresentationEmptyBackgroundStyle {
    EMPTY_BACKGROUND_STYLE_NONE=0,
    EMPTY_BACKGROUND_STYLE_PLACEHOLDER
  }

  /// <summary>
  /// A null sink reaches native code as a zero pointer through SCIEventSink.getCPtr.
  /// </summary>
  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIBrowseDataSource_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  /// <summary>
  /// Takes the same sink wrapper as subscribe; the sink's native pointer is what gets passed, not
  /// the managed object.
  /// </summary>
  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIBrowseDataSource_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual string getSCUri() {
    string ret = sclibPINVOKE.SCIBrowseDataSource_getSCUri(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Can be used as a check before getPresentationText for the same text type; the wrapper itself
  /// does not tie the two calls together.
  /// </summary>
  public virtual bool isPresentationTextValid(SCIBrowseDataSource.PresentationTextType textType) {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isPresentationTextValid(swigCPtr, (int)textType);
    return ret;
  }

  public virtual string getPresentationText(SCIBrowseDataSource.PresentationTextType textType) {
    string ret = sclibPINVOKE.SCIBrowseDataSource_getPresentationText(swigCPtr, (int)textType);
    return ret;
  }

  /// <summary>
  /// The returned value is wrapped in a new SCImageResource with the ownership flag set, with no
  /// zero check, so this method never returns null.
  /// </summary>
  public virtual SCImageResource getPresentationArtwork(SCIBrowseDataSource.PresentationArtworkType artworkType, uint ulImageSize) {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCIBrowseDataSource_getPresentationArtwork__SWIG_0(swigCPtr, (int)artworkType, ulImageSize), true);
    return ret;
  }

  /// <summary>
  /// Adds an index for artwork types that have more than one image;
  /// getNumberOfPresentationArtworkArtType reports how many there are for a type, and the wrapper
  /// passes idx through unchecked.
  /// </summary>
  public virtual SCImageResource getPresentationArtwork(SCIBrowseDataSource.PresentationArtworkType artworkType, uint ulImageSize, uint idx) {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCIBrowseDataSource_getPresentationArtwork__SWIG_1(swigCPtr, (int)artworkType, ulImageSize, idx), true);
    return ret;
  }

  public virtual uint getNumberOfPresentationArtworkArtType(SCIBrowseDataSource.PresentationArtworkType artworkType) {
    uint ret = sclibPINVOKE.SCIBrowseDataSource_getNumberOfPresentationArtworkArtType(swigCPtr, (int)artworkType);
    return ret;
  }

  public virtual string getPresentationArtworkURL(SCIBrowseDataSource.PresentationArtworkType artworkType, uint ulImageSize) {
    string ret = sclibPINVOKE.SCIBrowseDataSource_getPresentationArtworkURL__SWIG_0(swigCPtr, (int)artworkType, ulImageSize);
    return ret;
  }

  /// <summary>
  /// The native int result is cast to SCAlbumArtType; an int outside 0 to 7 still casts and gives
  /// an unnamed enum value rather than an error.
  /// </summary>
  public virtual SCIBrowseItem.SCAlbumArtType getPresentationArtworkArtType(SCIBrowseDataSource.PresentationArtworkType artworkType) {
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIBrowseDataSource_getPresentationArtworkArtType__SWIG_0(swigCPtr, (int)artworkType);
    return ret;
  }

  public virtual string getPresentationArtworkURL(SCIBrowseDataSource.PresentationArtworkType artworkType, uint ulImageSize, uint idx) {
    string ret = sclibPINVOKE.SCIBrowseDataSource_getPresentationArtworkURL__SWIG_1(swigCPtr, (int)artworkType, ulImageSize, idx);
    return ret;
  }

  public virtual SCIBrowseItem.SCAlbumArtType getPresentationArtworkArtType(SCIBrowseDataSource.PresentationArtworkType artworkType, uint idx) {
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIBrowseDataSource_getPresentationArtworkArtType__SWIG_1(swigCPtr, (int)artworkType, idx);
    return ret;
  }

  /// <summary>
  /// Reports whether the width and height getters below have a value for this artwork type; those
  /// getters are plain int calls and do not check it.
  /// </summary>
  public virtual bool hasPresentationPreferredSize(SCIBrowseDataSource.PresentationArtworkType artworkType) {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_hasPresentationPreferredSize(swigCPtr, (int)artworkType);
    return ret;
  }

  public virtual int getPresentationPreferredWidth(SCIBrowseDataSource.PresentationArtworkType artworkType) {
    int ret = sclibPINVOKE.SCIBrowseDataSource_getPresentationPreferredWidth(swigCPtr, (int)artworkType);
    return ret;
  }

  public virtual int getPresentationPreferredHeight(SCIBrowseDataSource.PresentationArtworkType artworkType) {
    int ret = sclibPINVOKE.SCIBrowseDataSource_getPresentationPreferredHeight(swigCPtr, (int)artworkType);
    return ret;
  }

  public virtual SCIBrowseDataSource.PresentationEmptyActionStyle getEmptyActionStyle(SCIBrowseDataSource.PresentationArtworkType artworkType) {
    SCIBrowseDataSource.PresentationEmptyActionStyle ret = (SCIBrowseDataSource.PresentationEmptyActionStyle)sclibPINVOKE.SCIBrowseDataSource_getEmptyActionStyle(swigCPtr, (int)artworkType);
    return ret;
  }

  public virtual SCIBrowseDataSource.PresentationEmptyBackgroundStyle getEmptyBackgroundStyle() {
    SCIBrowseDataSource.PresentationEmptyBackgroundStyle ret = (SCIBrowseDataSource.PresentationEmptyBackgroundStyle)sclibPINVOKE.SCIBrowseDataSource_getEmptyBackgroundStyle(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Item count for getItemAtIndex; with a count of 3, valid indexes are 0, 1 and 2, and the
  /// wrapper does no bounds check of its own.
  /// </summary>
  public virtual uint getNumItems() {
    uint ret = sclibPINVOKE.SCIBrowseDataSource_getNumItems(swigCPtr);
    return ret;
  }

  public virtual bool isValid() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isValid(swigCPtr);
    return ret;
  }

  public virtual bool isLastItemBrowseResultFailure() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isLastItemBrowseResultFailure(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The result crosses as a ushort and is returned unchanged, with no mapping to an enum.
  /// </summary>
  public virtual ushort getLastBrowseResult() {
    ushort ret = sclibPINVOKE.SCIBrowseDataSource_getLastBrowseResult(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A zero native pointer yields null; otherwise a new wrapper that takes ownership is returned,
  /// so two calls give two distinct managed objects even for the same native action.
  /// </summary>
  public virtual SCIActionContext getLastErrorAction() {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getLastErrorAction(swigCPtr);
    SCIActionContext ret = (cPtr == System.IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    return ret;
  }

  public virtual bool isLastErrorPermanent() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isLastErrorPermanent(swigCPtr);
    return ret;
  }

  public virtual bool isSearchResult() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isSearchResult(swigCPtr);
    return ret;
  }

  public virtual bool isUniversalSearchResult() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isUniversalSearchResult(swigCPtr);
    return ret;
  }

  public virtual bool isWelratraRadio() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isWelratraRadio(swigCPtr);
    return ret;
  }

  public virtual bool isBrowseRefreshNeeded() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isBrowseRefreshNeeded(swigCPtr);
    return ret;
  }

  public virtual bool isLoading() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isLoading(swigCPtr);
    return ret;
  }

  public virtual bool isEnabled() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isEnabled(swigCPtr);
    return ret;
  }

  public virtual bool isReadOnly() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isReadOnly(swigCPtr);
    return ret;
  }

  public virtual bool isWaitingForToken() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isWaitingForToken(swigCPtr);
    return ret;
  }

  public virtual bool isGone() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_isGone(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native call's bool as is; isLoading and isBrowseRefreshNeeded are separate calls
  /// that read state, and this method changes nothing on the managed side.
  /// </summary>
  public virtual bool refreshBrowse() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_refreshBrowse(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Builds a fresh SCIBrowseItem on each call with the ownership flag set, so comparing two
  /// results by reference is false even for the same index; a zero pointer gives null.
  /// </summary>
  public virtual SCIBrowseItem getItemAtIndex(uint lIndex) {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getItemAtIndex(swigCPtr, lIndex);
    SCIBrowseItem ret = (cPtr == System.IntPtr.Zero) ? null : new SCIBrowseItem(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Returns a separate data source wrapper, not this one, built the same way as the items: null on
  /// zero, otherwise new and owning.
  /// </summary>
  public virtual SCIBrowseDataSource getMoreMenuDataSource() {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getMoreMenuDataSource(swigCPtr);
    SCIBrowseDataSource ret = (cPtr == System.IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
    return ret;
  }

  public virtual SCIEnumerator getActions() {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getActions(swigCPtr);
    SCIEnumerator ret = (cPtr == System.IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  /// <summary>
  /// A null filter becomes a zero pointer through SCIActionFilter.getCPtr; a null result means the
  /// native side returned no enumerator.
  /// </summary>
  public virtual SCIEnumerator getFilteredActions(SCIActionFilter filter) {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getFilteredActions(swigCPtr, SCIActionFilter.getCPtr(filter));
    SCIEnumerator ret = (cPtr == System.IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual SCIEnumerator getActionsOnSelectedItems() {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getActionsOnSelectedItems(swigCPtr);
    SCIEnumerator ret = (cPtr == System.IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Null when native code returns a zero pointer, so callers must check before reading categories.
  /// </summary>
  public virtual SCIStringArray getSupportedActionCategories() {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getSupportedActionCategories(swigCPtr);
    SCIStringArray ret = (cPtr == System.IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    return ret;
  }

  public virtual SCIActionDescriptor getEmptyResultsAction() {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getEmptyResultsAction(swigCPtr);
    SCIActionDescriptor ret = (cPtr == System.IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
    return ret;
  }

  public virtual SCISelectionManager getSelectionManager() {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getSelectionManager(swigCPtr);
    SCISelectionManager ret = (cPtr == System.IntPtr.Zero) ? null : new SCISelectionManager(cPtr, true);
    return ret;
  }

  public virtual uint getPostModificationIndex() {
    uint ret = sclibPINVOKE.SCIBrowseDataSource_getPostModificationIndex(swigCPtr);
    return ret;
  }

  public virtual int getPrefixedNodeCount() {
    int ret = sclibPINVOKE.SCIBrowseDataSource_getPrefixedNodeCount(swigCPtr);
    return ret;
  }

  public virtual bool supportsFiltering() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_supportsFiltering(swigCPtr);
    return ret;
  }

  /// <summary>
  /// After the native call returns, any exception recorded during it is taken from
  /// SWIGPendingException and thrown here, so a failed filter shows up as a managed exception after
  /// the native side has already run.
  /// </summary>
  public virtual void filterItems(string sFilter) {
    sclibPINVOKE.SCIBrowseDataSource_filterItems(swigCPtr, sFilter);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the same pending-exception check as filterItems; the title string is marshalled by
  /// sclibPINVOKE.
  /// </summary>
  public virtual void setTitle(string sTitle) {
    sclibPINVOKE.SCIBrowseDataSource_setTitle(swigCPtr, sTitle);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool showExplicitBadge() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_showExplicitBadge(swigCPtr);
    return ret;
  }

  public virtual bool showServiceHeader() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_showServiceHeader(swigCPtr);
    return ret;
  }

  public virtual string getAssociatedDirectControlAppID() {
    string ret = sclibPINVOKE.SCIBrowseDataSource_getAssociatedDirectControlAppID(swigCPtr);
    return ret;
  }

  public virtual bool canSetMaxVisibleItems() {
    bool ret = sclibPINVOKE.SCIBrowseDataSource_canSetMaxVisibleItems(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The wrapper does not consult canSetMaxVisibleItems and has no pending-exception check, so the
  /// value goes to native code as given.
  /// </summary>
  public virtual void setMaxVisibleItems(int lMaxVisibleItems) {
    sclibPINVOKE.SCIBrowseDataSource_setMaxVisibleItems(swigCPtr, lMaxVisibleItems);
  }

  /// <summary>
  /// The header type crosses as an int from 0 to 2; a zero pointer gives null rather than an empty
  /// bag.
  /// </summary>
  public virtual SCIPropertyBag getPresentationHeaderInfo(SCIBrowseDataSource.PresentationHeaderType headerType) {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getPresentationHeaderInfo(swigCPtr, (int)headerType);
    SCIPropertyBag ret = (cPtr == System.IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Like the artwork methods, wraps the native return in a new SCImageResource without a zero
  /// check, so the result is never null.
  /// </summary>
  public virtual SCImageResource getServiceAttributionLogo(ServiceAttributionLogoType pType) {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCIBrowseDataSource_getServiceAttributionLogo(swigCPtr, (int)pType), true);
    return ret;
  }

  public virtual SCIPropertyBag getAttributes() {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getAttributes(swigCPtr);
    SCIPropertyBag ret = (cPtr == System.IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The wrapper is built before the pending-exception check, so when native code records an
  /// exception the call throws and the just-built wrapper is not returned.
  /// </summary>
  public virtual SCIServicePopup getPopup(string sPopupId) {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseDataSource_getPopup(swigCPtr, sPopupId);
    SCIServicePopup ret = (cPtr == System.IntPtr.Zero) ? null : new SCIServicePopup(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getLastErrorMessage() {
    string ret = sclibPINVOKE.SCIBrowseDataSource_getLastErrorMessage(swigCPtr);
    return ret;
  }

}

}
namespace Welratra.SCLib.Interop {
/// <summary>
/// Wrapper for one native browse item, set up like SCIBrowseDataSource: it keeps its own pointer
/// and forwards each method to a matching SCIBrowseItem_* entry point.
/// </summary>
public class SCIBrowseItem : SCIObj {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Supplies delete_SCIBrowseItem as the destructor delegate; SCIBrowseDataSource.getItemAtIndex
  /// reaches this constructor with the ownership flag set.
  /// </summary>
  internal SCIBrowseItem(System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBrowseItem)) {
  }

  /// <summary>
  /// The base class gets the pointer converted by SCIBrowseItem_SWIGUpcast; swigCPtr keeps the
  /// unconverted pointer that the item methods below send.
  /// </summary>
  internal SCIBrowseItem(System.IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base (sclibPINVOKE.SCIBrowseItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate)
  {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a HandleRef around IntPtr.Zero, matching SCIBrowseDataSource.getCPtr.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(SCIBrowseItem obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// As in SCIBrowseDataSource, cleanup is passed to MarkObjectToBeFreed, which here only calls the
  /// SCIObj version.
  /// </summary>
  ~SCIBrowseItem() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
/// <summary>
/// Counts from COMPONENT_DEFAULT at 0 to COMPONENT_EXTENSION at 7; nothing in these two classes
/// takes or returns it.
/// </summary>
public enum SCBrowseItemComponentType {
    COMPONENT_DEFAULT=0,
    COMPONENT_SWIMLANE_GRID,
    COMPONENT_SWIMLANE_LIST,
    COMPONENT_LIST,
    COMPONENT_MEDIUM_LIST,
    COMPONENT_TEXT,
    COMPONENT_HEADER,
    COMPONENT_EXTENSION
  }

  /// <summary>
  /// Has no explicit values, so BIT_TITLE is 0 and BIT_SERVICE_NICKNAME is 9; the int sent to
  /// isBrowseItemTextAvailable and getBrowseItemText is the member's position.
  /// </summary>
  public enum SCBrowseItemText {
    BIT_TITLE,
    BIT_ADORNED_TITLE,
    BIT_SUBTITLE,
    BIT_SUMMARY,
    BIT_LINE_1,
    BIT_LINE_2,
    BIT_LINE_3,
    BIT_PROGRESS_INFO,
    BIT_ACCESSIBLE_SUBTITLE,
    BIT_SERVICE_NICKNAME
  }

  /// <summary>
  /// Runs from ART_URL at 0 to ART_NONE at 7 and is also the result type of
  /// SCIBrowseDataSource.getPresentationArtworkArtType, so both classes decode native art-type ints
  /// through these values.
  /// </summary>
  public enum SCAlbumArtType {
    ART_URL,
    ART_VIRTUAL_URL,
    ART_LOCAL_URL,
    ART_LOGO,
    ART_LOCAL,
    ART_TRACKNUM,
    ART_RESTRICTED,
    ART_NONE
  }

  /// <summary>
  /// Unlike the data source version, takes a flag that is passed straight to native code together
  /// with the sink pointer.
  /// </summary>
  public virtual void subscribe(SCIEventSink pEventSink, bool bNotifyIfDataAlreadyAvailable) {
    sclibPINVOKE.SCIBrowseItem_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink), bNotifyIfDataAlreadyAvailable);
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIBrowseItem_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual string getSCUri() {
    string ret = sclibPINVOKE.SCIBrowseItem_getSCUri(swigCPtr);
    return ret;
  }

  public virtual bool canPush() {
    bool ret = sclibPINVOKE.SCIBrowseItem_canPush(swigCPtr);
    return ret;
  }

  public virtual bool canActOn() {
    bool ret = sclibPINVOKE.SCIBrowseItem_canActOn(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Same wrapping rule as on the data source: null for a zero pointer, otherwise a new owning
  /// SCIBrowseDataSource; hasMoreMenu is a separate call and is not checked here.
  /// </summary>
  public virtual SCIBrowseDataSource getMoreMenuDataSource() {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseItem_getMoreMenuDataSource(swigCPtr);
    SCIBrowseDataSource ret = (cPtr == System.IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
    return ret;
  }

  public virtual bool hasMoreMenu() {
    bool ret = sclibPINVOKE.SCIBrowseItem_hasMoreMenu(swigCPtr);
    return ret;
  }

  public virtual SCIEnumerator getActions() {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseItem_getActions(swigCPtr);
    SCIEnumerator ret = (cPtr == System.IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual SCIEnumerator getFilteredActions(SCIActionFilter filter) {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseItem_getFilteredActions(swigCPtr, SCIActionFilter.getCPtr(filter));
    SCIEnumerator ret = (cPtr == System.IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual string getPrimaryTitle() {
    string ret = sclibPINVOKE.SCIBrowseItem_getPrimaryTitle(swigCPtr);
    return ret;
  }

  public virtual string getPrimaryAdornedTitle() {
    string ret = sclibPINVOKE.SCIBrowseItem_getPrimaryAdornedTitle(swigCPtr);
    return ret;
  }

  public virtual bool isSecondaryTitleValid() {
    bool ret = sclibPINVOKE.SCIBrowseItem_isSecondaryTitleValid(swigCPtr);
    return ret;
  }

  public virtual string getSecondaryTitle() {
    string ret = sclibPINVOKE.SCIBrowseItem_getSecondaryTitle(swigCPtr);
    return ret;
  }

  public virtual string getAccessibleSubtitle() {
    string ret = sclibPINVOKE.SCIBrowseItem_getAccessibleSubtitle(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Pairs with getBrowseItemText for the same SCBrowseItemText value; the wrapper does not link
  /// the two calls.
  /// </summary>
  public virtual bool isBrowseItemTextAvailable(SCIBrowseItem.SCBrowseItemText desiredText) {
    bool ret = sclibPINVOKE.SCIBrowseItem_isBrowseItemTextAvailable(swigCPtr, (int)desiredText);
    return ret;
  }

  /// <summary>
  /// The two getBrowseItemText overloads call different entry points, one taking bStripHTML; what
  /// the shorter overload does about HTML is decided natively.
  /// </summary>
  public virtual string getBrowseItemText(SCIBrowseItem.SCBrowseItemText desiredText, bool bStripHTML) {
    string ret = sclibPINVOKE.SCIBrowseItem_getBrowseItemText__SWIG_0(swigCPtr, (int)desiredText, bStripHTML);
    return ret;
  }

  public virtual string getBrowseItemText(SCIBrowseItem.SCBrowseItemText desiredText) {
    string ret = sclibPINVOKE.SCIBrowseItem_getBrowseItemText__SWIG_1(swigCPtr, (int)desiredText);
    return ret;
  }

  /// <summary>
  /// The three getAlbumArtURL overloads each call their own entry point: no arguments, a size, or a
  /// size plus an index.
  /// </summary>
  public virtual string getAlbumArtURL() {
    string ret = sclibPINVOKE.SCIBrowseItem_getAlbumArtURL__SWIG_0(swigCPtr);
    return ret;
  }

  public virtual string getAlbumArtURL(uint ulImageSize) {
    string ret = sclibPINVOKE.SCIBrowseItem_getAlbumArtURL__SWIG_1(swigCPtr, ulImageSize);
    return ret;
  }

  /// <summary>
  /// Bounds the nIndex accepted by the indexed getAlbumArtURL, getAlbumArt and getAlbumArtType
  /// overloads; with a count of 2, indexes 0 and 1 apply.
  /// </summary>
  public virtual uint getNumberOfAlbumArtURLs() {
    uint ret = sclibPINVOKE.SCIBrowseItem_getNumberOfAlbumArtURLs(swigCPtr);
    return ret;
  }

  public virtual string getAlbumArtURL(uint ulImageSize, uint nIndex) {
    string ret = sclibPINVOKE.SCIBrowseItem_getAlbumArtURL__SWIG_2(swigCPtr, ulImageSize, nIndex);
    return ret;
  }

  /// <summary>
  /// Wraps the native return in a new SCImageResource without a zero check, so the result is never
  /// null.
  /// </summary>
  public virtual SCImageResource getAlbumArt(uint ulImageSize) {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCIBrowseItem_getAlbumArt__SWIG_0(swigCPtr, ulImageSize), true);
    return ret;
  }

  public virtual SCImageResource getAlbumArt(uint ulImageSize, uint nIndex) {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCIBrowseItem_getAlbumArt__SWIG_1(swigCPtr, ulImageSize, nIndex), true);
    return ret;
  }

  public virtual bool resolveArtworkUrls() {
    bool ret = sclibPINVOKE.SCIBrowseItem_resolveArtworkUrls(swigCPtr);
    return ret;
  }

  public virtual bool hasOrdinal() {
    bool ret = sclibPINVOKE.SCIBrowseItem_hasOrdinal(swigCPtr);
    return ret;
  }

  public virtual string getOrdinal() {
    string ret = sclibPINVOKE.SCIBrowseItem_getOrdinal(swigCPtr);
    return ret;
  }

  public virtual bool showProgressInfo() {
    bool ret = sclibPINVOKE.SCIBrowseItem_showProgressInfo(swigCPtr);
    return ret;
  }

  public virtual bool isCompletelyPlayed() {
    bool ret = sclibPINVOKE.SCIBrowseItem_isCompletelyPlayed(swigCPtr);
    return ret;
  }

  public virtual int getDurationMillis() {
    int ret = sclibPINVOKE.SCIBrowseItem_getDurationMillis(swigCPtr);
    return ret;
  }

  public virtual int getResumeOffsetMillis() {
    int ret = sclibPINVOKE.SCIBrowseItem_getResumeOffsetMillis(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native int is cast to SCAlbumArtType, so a value past 7 gives an unnamed enum value
  /// instead of failing.
  /// </summary>
  public virtual SCIBrowseItem.SCAlbumArtType getAlbumArtType() {
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIBrowseItem_getAlbumArtType__SWIG_0(swigCPtr);
    return ret;
  }

  public virtual SCIBrowseItem.SCAlbumArtType getAlbumArtType(uint nIndex) {
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIBrowseItem_getAlbumArtType__SWIG_1(swigCPtr, nIndex);
    return ret;
  }

  /// <summary>
  /// Also wraps without a zero check, so the result is a new object on every call.
  /// </summary>
  public virtual SCImageResource getAlbumArtAdornmentImageResource() {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCIBrowseItem_getAlbumArtAdornmentImageResource(swigCPtr), true);
    return ret;
  }

  public virtual SCIPropertyBag getAttributes() {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseItem_getAttributes(swigCPtr);
    SCIPropertyBag ret = (cPtr == System.IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    return ret;
  }

  public virtual bool isParentOfSearch() {
    bool ret = sclibPINVOKE.SCIBrowseItem_isParentOfSearch(swigCPtr);
    return ret;
  }

  public virtual bool isDataAvailable() {
    bool ret = sclibPINVOKE.SCIBrowseItem_isDataAvailable(swigCPtr);
    return ret;
  }

  public virtual bool isPlaying() {
    bool ret = sclibPINVOKE.SCIBrowseItem_isPlaying(swigCPtr);
    return ret;
  }

  public virtual bool showExplicitBadge() {
    bool ret = sclibPINVOKE.SCIBrowseItem_showExplicitBadge(swigCPtr);
    return ret;
  }

  public virtual bool isUnavailable() {
    bool ret = sclibPINVOKE.SCIBrowseItem_isUnavailable(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Leads to the next level of the browse tree: the result is a new owning SCIBrowseDataSource, or
  /// null for a zero pointer.
  /// </summary>
  public virtual SCIBrowseDataSource getChildDataSource() {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseItem_getChildDataSource(swigCPtr);
    SCIBrowseDataSource ret = (cPtr == System.IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
    return ret;
  }

  public virtual SCImageResource getServiceAttributionLogo(ServiceAttributionLogoType pType) {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCIBrowseItem_getServiceAttributionLogo(swigCPtr, (int)pType), true);
    return ret;
  }

  public virtual bool isLoading() {
    bool ret = sclibPINVOKE.SCIBrowseItem_isLoading(swigCPtr);
    return ret;
  }

  public virtual string upnpClass() {
    string ret = sclibPINVOKE.SCIBrowseItem_upnpClass(swigCPtr);
    return ret;
  }

  public virtual bool isWelratraRadio() {
    bool ret = sclibPINVOKE.SCIBrowseItem_isWelratraRadio(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Null when the native side returns a zero pointer; otherwise a new owning
  /// SCIBrowsePageExtension on each call.
  /// </summary>
  public virtual SCIBrowsePageExtension getExtension() {
    System.IntPtr cPtr = sclibPINVOKE.SCIBrowseItem_getExtension(swigCPtr);
    SCIBrowsePageExtension ret = (cPtr == System.IntPtr.Zero) ? null : new SCIBrowsePageExtension(cPtr, true);
    return ret;
  }

}

}
