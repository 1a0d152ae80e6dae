/*
 * Wraps a native browse stack. push adds a URI, optionally with a title, while pop and popToSCUri
 * remove levels and clear empties it. The getters report on the top entry, its data source, its
 * album art and its search state. Every call goes through sclibPINVOKE with the handle stored at
 * construction. Calls that marshal string or array arguments check SWIGPendingException afterwards
 * and rethrow any exception left pending by the native side. subscribe and unsubscribe pass an
 * event sink's pointer to native code.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIBrowseStackManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCIBrowseStackManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBrowseStackManager)) {
  }

  /// <summary>
  /// swigCPtr is built from the unconverted cPtr, while the base is given the SWIGUpcast result.
  /// The HandleRef also keeps this wrapper reachable while a native call runs.
  /// </summary>
  internal SCIBrowseStackManager(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBrowseStackManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBrowseStackManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBrowseStackManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The pending-exception check must follow the native call and come before ret is returned.
  /// Otherwise an exception recorded during the call would go unnoticed and ret would be taken as
  /// valid.
  /// </summary>
  public virtual SCRet push(string sUri) {
    SCRet ret = (SCRet)sclibPINVOKE.SCIBrowseStackManager_push__SWIG_0(swigCPtr, sUri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCRet push(string sUri, string sTitle) {
    SCRet ret = (SCRet)sclibPINVOKE.SCIBrowseStackManager_push__SWIG_1(swigCPtr, sUri, sTitle);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool pop() {
    bool ret = sclibPINVOKE.SCIBrowseStackManager_pop(swigCPtr);
    return ret;
  }

  public virtual void clear() {
    sclibPINVOKE.SCIBrowseStackManager_clear(swigCPtr);
  }

  public virtual string getTopUri() {
    string ret = sclibPINVOKE.SCIBrowseStackManager_getTopUri(swigCPtr);
    return ret;
  }

  public virtual string getHeaderAlbumArtURL() {
    string ret = sclibPINVOKE.SCIBrowseStackManager_getHeaderAlbumArtURL(swigCPtr);
    return ret;
  }

  public virtual SCIBrowseItem.SCAlbumArtType getHeaderAlbumArtType() {
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIBrowseStackManager_getHeaderAlbumArtType(swigCPtr);
    return ret;
  }

  public virtual string getTopTitle() {
    string ret = sclibPINVOKE.SCIBrowseStackManager_getTopTitle(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null. Otherwise the new wrapper is created with cMemoryOwn set to true,
  /// so the returned SCIBrowseDataSource, not this stack, is marked as owning that native object.
  /// </summary>
  public virtual SCIBrowseDataSource getTopDataSource() {
    IntPtr cPtr = sclibPINVOKE.SCIBrowseStackManager_getTopDataSource(swigCPtr);
    SCIBrowseDataSource ret = (cPtr == IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
    return ret;
  }

  public virtual bool isTopUriASearch() {
    bool ret = sclibPINVOKE.SCIBrowseStackManager_isTopUriASearch(swigCPtr);
    return ret;
  }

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

  public virtual int getNumberOfStackLevelsInvalidated() {
    int ret = sclibPINVOKE.SCIBrowseStackManager_getNumberOfStackLevelsInvalidated(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native int unchanged, but the pending-exception check runs first, so a failure
  /// reported through that channel throws instead of returning.
  /// </summary>
  public virtual int popToSCUri(string sUri) {
    int ret = sclibPINVOKE.SCIBrowseStackManager_popToSCUri(swigCPtr, sUri);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SCIStringArray.getCPtr turns a null pFilteredUriArray into a zero handle, so the native side
  /// receives a null pointer.
  /// </summary>
  public virtual void addExclusiveDataSourceFilter(string sDataSourceUri, SCIStringArray pFilteredUriArray) {
    sclibPINVOKE.SCIBrowseStackManager_addExclusiveDataSourceFilter(swigCPtr, sDataSourceUri, SCIStringArray.getCPtr(pFilteredUriArray));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void clearAllDataSourceFilters() {
    sclibPINVOKE.SCIBrowseStackManager_clearAllDataSourceFilters(swigCPtr);
  }

  /// <summary>
  /// SCIEventSink.getCPtr passes a null sink to native code as a zero pointer. Unlike the
  /// string-taking calls, no pending-exception check follows this call.
  /// </summary>
  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIBrowseStackManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIBrowseStackManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
