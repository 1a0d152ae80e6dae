/*
 * Exposes one native now-playing source object to managed callers as an object whose methods each
 * forward to a matching native entry in sclibPINVOKE, passing the stored handle as the first
 * argument. Construction records two pointers: the base class gets the upcast pointer, while this
 * class keeps the original pointer for its own calls. Results come back as strings, ints, bools,
 * enum casts or new wrapper objects. The new wrappers are created with ownership set to true, so
 * the managed side is responsible for their native memory. Some methods map a zero pointer to
 * null, and others wrap whatever pointer they receive.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using Welratra.SCLib.Interop.Utils;

public class SCINowPlayingSource : SCIObj {
  /// <summary>
  /// Pointer to the native object as this class sees it, before upcasting. HandleRef keeps this
  /// wrapper reachable until a P/Invoke call that receives it returns, so the finalizer cannot run
  /// partway through a native call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Supplies delete_SCINowPlayingSource as the destructor delegate, so when cMemoryOwn is true the
  /// native object is released through that entry point.
  /// </summary>
  internal SCINowPlayingSource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINowPlayingSource)) {
  }

  /// <summary>
  /// The base class receives SWIGUpcast(cPtr), and the unconverted cPtr is stored here; the two can
  /// differ, so methods of this class must use swigCPtr and never the base pointer.
  /// </summary>
  internal SCINowPlayingSource(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINowPlayingSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINowPlayingSource obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns this class's own pointer, which may differ from the upcast pointer held by the base
  /// class.
  /// </summary>
  public override IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer frees nothing itself and passes the object to the base class's release path.
  /// </summary>
  ~SCINowPlayingSource() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual int getType() {
    int ret = sclibPINVOKE.SCINowPlayingSource_getType(swigCPtr);
    return ret;
  }

  public virtual int getBase() {
    int ret = sclibPINVOKE.SCINowPlayingSource_getBase(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned pointer is always wrapped, even when it is zero, so a caller gets a non-null
  /// SCImageResource and cannot test for an absent logo with a null check.
  /// </summary>
  public virtual SCImageResource getServiceLogo() {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCINowPlayingSource_getServiceLogo(swigCPtr), true);
    return ret;
  }

  public virtual string getServiceLogoURL() {
    string ret = sclibPINVOKE.SCINowPlayingSource_getServiceLogoURL(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Casting an int to an enum does not validate it, so a native value with no matching
  /// SCAlbumArtType member is passed through unchanged.
  /// </summary>
  public virtual SCIBrowseItem.SCAlbumArtType getServiceLogoType() {
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCINowPlayingSource_getServiceLogoType(swigCPtr);
    return ret;
  }

  public virtual string getDirectControlApplicationID() {
    string ret = sclibPINVOKE.SCINowPlayingSource_getDirectControlApplicationID(swigCPtr);
    return ret;
  }

  public virtual bool getDirectControlIsSuspended() {
    bool ret = sclibPINVOKE.SCINowPlayingSource_getDirectControlIsSuspended(swigCPtr);
    return ret;
  }

  public virtual string getVLISourceName() {
    string ret = sclibPINVOKE.SCINowPlayingSource_getVLISourceName(swigCPtr);
    return ret;
  }

  public virtual string getConnectedToSourceText() {
    string ret = sclibPINVOKE.SCINowPlayingSource_getConnectedToSourceText(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Unlike getServiceLogo, a zero pointer becomes null here, so callers must check for null before
  /// using the badge.
  /// </summary>
  public virtual SCIBadgeResource getStreamPlaybackQuality() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingSource_getStreamPlaybackQuality(swigCPtr);
    SCIBadgeResource ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIBadgeResource(cPtr, true);
    return ret;
  }

  public virtual string getAccountNickname() {
    string ret = sclibPINVOKE.SCINowPlayingSource_getAccountNickname(swigCPtr);
    return ret;
  }

  /// <summary>
  /// pType is sent to native code as its underlying int value.
  /// </summary>
  public virtual SCImageResource getServiceAttributionLogo(ServiceAttributionLogoType pType) {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCINowPlayingSource_getServiceAttributionLogo(swigCPtr, (int)pType), true);
    return ret;
  }

  public virtual string getServiceName() {
    string ret = sclibPINVOKE.SCINowPlayingSource_getServiceName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns an opaque owning wrapper around the native value, not a managed number; the caller
  /// cannot read the ID directly from it.
  /// </summary>
  public virtual SWIGTYPE_p_uint32_t lookupServiceID() {
    SWIGTYPE_p_uint32_t ret = new SWIGTYPE_p_uint32_t(sclibPINVOKE.SCINowPlayingSource_lookupServiceID(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The SCRet status reports whether the lookup succeeded; psValue is filled by the native call,
  /// and lId selects which property is read.
  /// </summary>
  public virtual SCRet getProperty(int lId, out string psValue) {
    SCRet ret = (SCRet)sclibPINVOKE.SCINowPlayingSource_getProperty(swigCPtr, lId, out psValue);
    return ret;
  }

  public virtual int getPropertyLabelID(int lId) {
    int ret = sclibPINVOKE.SCINowPlayingSource_getPropertyLabelID(swigCPtr, lId);
    return ret;
  }

  public virtual string getPropertyLabel(int lId) {
    string ret = sclibPINVOKE.SCINowPlayingSource_getPropertyLabel(swigCPtr, lId);
    return ret;
  }

  public virtual SCRet getOneLineMetadata(out string psLine1) {
    SCRet ret = (SCRet)sclibPINVOKE.SCINowPlayingSource_getOneLineMetadata(swigCPtr, out psLine1);
    return ret;
  }

  /// <summary>
  /// The styled variant returns a range wrapper next to the text in psLine, and that wrapper is
  /// created even when the native pointer is zero.
  /// </summary>
  public virtual SCIndexRange getOneLineStyledMetadata(out string psLine) {
    SCIndexRange ret = new SCIndexRange(sclibPINVOKE.SCINowPlayingSource_getOneLineStyledMetadata(swigCPtr, out psLine), true);
    return ret;
  }

  public virtual SCRet getTwoLineMetadata(out string psLine1, out string psLine2) {
    SCRet ret = (SCRet)sclibPINVOKE.SCINowPlayingSource_getTwoLineMetadata(swigCPtr, out psLine1, out psLine2);
    return ret;
  }

  public virtual SCRet getThreeLineMetadata(out string psLine1, out string psLine2, out string psLine3) {
    SCRet ret = (SCRet)sclibPINVOKE.SCINowPlayingSource_getThreeLineMetadata(swigCPtr, out psLine1, out psLine2, out psLine3);
    return ret;
  }

  public virtual SCRet getNextTrackProperty(int lId, out string psValue) {
    SCRet ret = (SCRet)sclibPINVOKE.SCINowPlayingSource_getNextTrackProperty(swigCPtr, lId, out psValue);
    return ret;
  }

  /// <summary>
  /// The native side receives ulImageSize unchanged; this method does no checks on size, and the
  /// result is wrapped without a null check, as in getServiceLogo.
  /// </summary>
  public virtual SCImageResource getAlbumArt(uint ulImageSize) {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCINowPlayingSource_getAlbumArt(swigCPtr, ulImageSize), true);
    return ret;
  }

  public virtual SCImageResource getNextAlbumArt(uint ulImageSize) {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCINowPlayingSource_getNextAlbumArt(swigCPtr, ulImageSize), true);
    return ret;
  }

  public virtual SCNPAlbumArtIconID getPlaceholderAlbumArtIconID() {
    SCNPAlbumArtIconID ret = (SCNPAlbumArtIconID)sclibPINVOKE.SCINowPlayingSource_getPlaceholderAlbumArtIconID(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This overload and the next one reach two separate native entry points, one without a size
  /// argument and one with it.
  /// </summary>
  public virtual string getAlbumArtURL() {
    string ret = sclibPINVOKE.SCINowPlayingSource_getAlbumArtURL__SWIG_0(swigCPtr);
    return ret;
  }

  public virtual string getAlbumArtURL(uint ulImageSize) {
    string ret = sclibPINVOKE.SCINowPlayingSource_getAlbumArtURL__SWIG_1(swigCPtr, ulImageSize);
    return ret;
  }

  public virtual string getNextTrackAlbumArtURL(uint ulImageSize) {
    string ret = sclibPINVOKE.SCINowPlayingSource_getNextTrackAlbumArtURL(swigCPtr, ulImageSize);
    return ret;
  }

  public virtual string getEnqueuedURI() {
    string ret = sclibPINVOKE.SCINowPlayingSource_getEnqueuedURI(swigCPtr);
    return ret;
  }

  public virtual string getTrackURI(bool bIsLocal) {
    string ret = sclibPINVOKE.SCINowPlayingSource_getTrackURI(swigCPtr, bIsLocal);
    return ret;
  }

  /// <summary>
  /// A zero pointer becomes null, so an absent action descriptor appears as null.
  /// </summary>
  public virtual SCIActionDescriptor getInfoViewActionDescriptor() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingSource_getInfoViewActionDescriptor(swigCPtr);
    SCIActionDescriptor ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
    return ret;
  }

  public virtual SCIBrowseDataSource getMoreMenuDataSource() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingSource_getMoreMenuDataSource(swigCPtr);
    SCIBrowseDataSource ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
    return ret;
  }

  public virtual bool isPlayNextAvailable() {
    bool ret = sclibPINVOKE.SCINowPlayingSource_isPlayNextAvailable(swigCPtr);
    return ret;
  }

  public virtual bool getTVDialogEnhancement() {
    bool ret = sclibPINVOKE.SCINowPlayingSource_getTVDialogEnhancement(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Writes the value that getTVDialogEnhancement reads; the write takes place in native code, and
  /// this class caches nothing.
  /// </summary>
  public virtual void setTVDialogEnhancement(bool bEnabled) {
    sclibPINVOKE.SCINowPlayingSource_setTVDialogEnhancement(swigCPtr, bEnabled);
  }

  public virtual bool getNightMode() {
    bool ret = sclibPINVOKE.SCINowPlayingSource_getNightMode(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Same write-through pattern as setTVDialogEnhancement: setNightMode stores nothing locally, and
  /// getNightMode reads the value back from native code.
  /// </summary>
  public virtual void setNightMode(bool bEnabled) {
    sclibPINVOKE.SCINowPlayingSource_setNightMode(swigCPtr, bEnabled);
  }

  public virtual bool supportsQuickSkip() {
    bool ret = sclibPINVOKE.SCINowPlayingSource_supportsQuickSkip(swigCPtr);
    return ret;
  }

  public virtual bool isQuickSkipForwardEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingSource_isQuickSkipForwardEnabled(swigCPtr);
    return ret;
  }

  public virtual bool isQuickSkipBackwardEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingSource_isQuickSkipBackwardEnabled(swigCPtr);
    return ret;
  }

  public virtual int getForwardSkipSeconds() {
    int ret = sclibPINVOKE.SCINowPlayingSource_getForwardSkipSeconds(swigCPtr);
    return ret;
  }

  public virtual int getBackwardSkipSeconds() {
    int ret = sclibPINVOKE.SCINowPlayingSource_getBackwardSkipSeconds(swigCPtr);
    return ret;
  }

  public virtual bool isShareable() {
    bool ret = sclibPINVOKE.SCINowPlayingSource_isShareable(swigCPtr);
    return ret;
  }

  public virtual string getSharingMenuTitle() {
    string ret = sclibPINVOKE.SCINowPlayingSource_getSharingMenuTitle(swigCPtr);
    return ret;
  }

  public virtual string getDefaultSharingString() {
    string ret = sclibPINVOKE.SCINowPlayingSource_getDefaultSharingString(swigCPtr);
    return ret;
  }

  public virtual bool isInQueue() {
    bool ret = sclibPINVOKE.SCINowPlayingSource_isInQueue(swigCPtr);
    return ret;
  }

  public virtual bool hasMusic() {
    bool ret = sclibPINVOKE.SCINowPlayingSource_hasMusic(swigCPtr);
    return ret;
  }

  /// <summary>
  /// lPropertyId is passed to native code unchanged, so the answer can differ for each property ID.
  /// </summary>
  public virtual bool showExplicitBadgeForPropertyId(int lPropertyId) {
    bool ret = sclibPINVOKE.SCINowPlayingSource_showExplicitBadgeForPropertyId(swigCPtr, lPropertyId);
    return ret;
  }

  public virtual bool isAlarmRunning() {
    bool ret = sclibPINVOKE.SCINowPlayingSource_isAlarmRunning(swigCPtr);
    return ret;
  }

  public virtual bool isSnoozeRunning() {
    bool ret = sclibPINVOKE.SCINowPlayingSource_isSnoozeRunning(swigCPtr);
    return ret;
  }

  /// <summary>
  /// After the native call and the wrapping, any exception recorded during that call is rethrown;
  /// in that case the wrapper already built is not returned.
  /// </summary>
  public virtual SCIServicePopup getPopup(string sPopupId) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingSource_getPopup(swigCPtr, sPopupId);
    SCIServicePopup ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIServicePopup(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIActionDescriptor getRadioAdAction() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingSource_getRadioAdAction(swigCPtr);
    SCIActionDescriptor ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first initialized; later calls read this cached
  /// field and never query native code again.
  /// </summary>
  public readonly static int kNPQuickSkipDisabled = sclibPINVOKE.SCINowPlayingSource_kNPQuickSkipDisabled_get();
}

}
