/*
 * Wraps a native music-service detail object for .NET. Each wrapper keeps the raw native pointer
 * in a HandleRef and hands an upcast pointer plus a delete callback to SCIObj. Getters forward to
 * sclibPINVOKE, and object results come back as new wrappers that own their native memory, except
 * the logo. Callers register an event sink with subscribe and remove it with unsubscribe.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIMusicServiceDetail : SCIObj {
  private HandleRef swigCPtr;

  internal SCIMusicServiceDetail(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIMusicServiceDetail)) {
  }

  /// <summary>
  /// The base receives the pointer converted by SWIGUpcast, while swigCPtr keeps the original
  /// pointer for the calls of this class. The HandleRef keeps this wrapper reachable while a native
  /// call runs.
  /// </summary>
  internal SCIMusicServiceDetail(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMusicServiceDetail_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMusicServiceDetail obj) {
    // A null wrapper maps to a zero handle, so passing null to a native call sends a null pointer
    // instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIMusicServiceDetail() {
      MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public static SCIMusicServiceDetail createForService(string serviceId) {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceDetail_createForService(serviceId);
    // A zero pointer from native code yields null. The pending native exception is checked after
    // the wrapper is built, so it is raised even when a wrapper was created.
    SCIMusicServiceDetail ret = (cPtr == IntPtr.Zero) ? null : new SCIMusicServiceDetail(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getTitle() {
    return sclibPINVOKE.SCIMusicServiceDetail_getTitle(swigCPtr);
  }

  public virtual string getName() {
    return sclibPINVOKE.SCIMusicServiceDetail_getName(swigCPtr);
  }

  public virtual string getLongDescription() {
    return sclibPINVOKE.SCIMusicServiceDetail_getLongDescription(swigCPtr);
  }

  public virtual SCImageResource getLogo() {
    // Passing false means the returned wrapper does not own the logo and will not delete it. No
    // zero-pointer check is made here.
    return new SCImageResource(sclibPINVOKE.SCIMusicServiceDetail_getLogo(swigCPtr), false);
  }

  public virtual SCIActionDescriptor getAddAction() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceDetail_getAddAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
  }

  public virtual string getLearnMoreLabel() {
    return sclibPINVOKE.SCIMusicServiceDetail_getLearnMoreLabel(swigCPtr);
  }

  public virtual uint getNumLinks() {
    return sclibPINVOKE.SCIMusicServiceDetail_getNumLinks(swigCPtr);
  }

  /// <summary>
  /// Valid indices run from 0 to getNumLinks() - 1; with 3 links, getLinkAt(2) is the last one. A
  /// zero pointer yields null, and otherwise each call builds a new owning wrapper.
  /// </summary>
  public virtual SCIActionDescriptor getLinkAt(uint index) {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServiceDetail_getLinkAt(swigCPtr, index);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
  }

  public virtual string getInUseLabel() {
    return sclibPINVOKE.SCIMusicServiceDetail_getInUseLabel(swigCPtr);
  }

  public virtual string getNicknamesText() {
    return sclibPINVOKE.SCIMusicServiceDetail_getNicknamesText(swigCPtr);
  }

  public virtual bool showPreviewBanner() {
    return sclibPINVOKE.SCIMusicServiceDetail_showPreviewBanner(swigCPtr);
  }

  public virtual bool isLoading() {
    return sclibPINVOKE.SCIMusicServiceDetail_isLoading(swigCPtr);
  }

  public virtual void subscribe(SCIEventSink eventSink) {
    // A null sink reaches native code as a zero pointer through SCIEventSink.getCPtr.
    sclibPINVOKE.SCIMusicServiceDetail_subscribe(swigCPtr, SCIEventSink.getCPtr(eventSink));
  }

  public virtual void unsubscribe(SCIEventSink eventSink) {
    sclibPINVOKE.SCIMusicServiceDetail_unsubscribe(swigCPtr, SCIEventSink.getCPtr(eventSink));
  }
}
}
