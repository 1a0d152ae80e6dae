/*
 * Managed wrapper over a native browse stack: it pushes and pops URIs, reads properties of the top
 * entry, manages data-source filters and handles event subscriptions. Each method passes swigCPtr
 * to a matching sclibPINVOKE entry. Methods that take strings check for a pending exception
 * afterwards and rethrow it. Object results arrive as pointers: zero gives null, and any other
 * pointer is wrapped with the ownership flag set to true.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIBrowseStackManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCIBrowseStackManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBrowseStackManager))
  {
  }

  internal SCIBrowseStackManager(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBrowseStackManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBrowseStackManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  ~SCIBrowseStackManager() {
    MarkObjectToBeFreed();
  }


  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The two push overloads call separate native entries. The int result is cast to SCRet with no
  /// range check, so a value with no name in SCRet passes through unchanged.
  /// </summary>
  public virtual SCRet push(string sUri) {
    int ret = sclibPINVOKE.SCIBrowseStackManager_push__SWIG_0(swigCPtr, sUri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (SCRet)ret;
  }

  public virtual SCRet push(string sUri, string sTitle) {
    int ret = sclibPINVOKE.SCIBrowseStackManager_push__SWIG_1(swigCPtr, sUri, sTitle);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return (SCRet)ret;
  }

  /// <summary>
  /// Returns the native answer directly; no exception check follows, since no string is passed.
  /// </summary>
  public virtual bool canPushExternalSources() {
    bool ret = sclibPINVOKE.SCIBrowseStackManager_canPushExternalSources(swigCPtr);
    return ret;
  }

  public virtual bool pop() {
    bool ret = sclibPINVOKE.SCIBrowseStackManager_pop(swigCPtr);
    return ret;
  }

  public virtual void clear() {
    sclibPINVOKE.SCIBrowseStackManager_clear(swigCPtr);
  }

  /// <summary>
  /// The string returned by native code is marshalled to a managed string by the P/Invoke
  /// declaration.
  /// </summary>
  public virtual string getTopUri() {
    string ret = sclibPINVOKE.SCIBrowseStackManager_getTopUri(swigCPtr);
    return ret;
  }

  public virtual SCIEnumerator getActions() {
    IntPtr cPtr = sclibPINVOKE.SCIBrowseStackManager_getActions(swigCPtr);
    // A zero pointer gives null, so callers must check the result before enumerating.
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual string getHeaderAlbumArtURL() {
    string ret = sclibPINVOKE.SCIBrowseStackManager_getHeaderAlbumArtURL(swigCPtr);
    return ret;
  }

  public virtual SCIBrowseItem.SCAlbumArtType getHeaderAlbumArtType() {
    // The native int is cast straight to the enum, so values outside it are not rejected.
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIBrowseStackManager_getHeaderAlbumArtType(swigCPtr);
    return ret;
  }

  public virtual string getTopTitle() {
    string ret = sclibPINVOKE.SCIBrowseStackManager_getTopTitle(swigCPtr);
    return ret;
  }

  public virtual SCIBrowseDataSource getTopDataSource() {
    IntPtr cPtr = sclibPINVOKE.SCIBrowseStackManager_getTopDataSource(swigCPtr);
    // Wraps the data source of the top entry with the ownership flag set to true; a zero pointer
    // gives null.
    return (cPtr == IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
  }

  public virtual bool isTopUriASearch() {
    bool ret = sclibPINVOKE.SCIBrowseStackManager_isTopUriASearch(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes the search term to native code and returns its bool result after the pending-exception
  /// check.
  /// </summary>
  public virtual bool setSearchTerm(string sSearchTerm) {
    bool ret = sclibPINVOKE.SCIBrowseStackManager_setSearchTerm(swigCPtr, sSearchTerm);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getBrowseCPIDForTopUri() {
    string ret = sclibPINVOKE.SCIBrowseStackManager_getBrowseCPIDForTopUri(swigCPtr);
    return ret;
  }

  public virtual string getServiceDescriptorIDForTopUri() {
    string ret = sclibPINVOKE.SCIBrowseStackManager_getServiceDescriptorIDForTopUri(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native count as it is, with no conversion.
  /// </summary>
  public virtual int getNumberOfStackLevelsInvalidated() {
    int ret = sclibPINVOKE.SCIBrowseStackManager_getNumberOfStackLevelsInvalidated(swigCPtr);
    return ret;
  }

  public virtual int popToSCUri(string sUri) {
    // The int from native code is returned unchanged, after any pending exception has been
    // rethrown.
    int ret = sclibPINVOKE.SCIBrowseStackManager_popToSCUri(swigCPtr, sUri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void addExclusiveDataSourceFilter(string sDataSourceUri, SCIStringArray pFilteredUriArray) {
    // getCPtr turns a null filter array into a zero pointer; the data-source URI is marshalled as
    // a string and then checked for a pending exception.
    sclibPINVOKE.SCIBrowseStackManager_addExclusiveDataSourceFilter(swigCPtr, sDataSourceUri, SCIStringArray.getCPtr(pFilteredUriArray));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void clearAllDataSourceFilters() {
    sclibPINVOKE.SCIBrowseStackManager_clearAllDataSourceFilters(swigCPtr);
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // A null sink is passed as a zero pointer through getCPtr.
    sclibPINVOKE.SCIBrowseStackManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    // Uses the same null-to-zero conversion as subscribe.
    sclibPINVOKE.SCIBrowseStackManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
