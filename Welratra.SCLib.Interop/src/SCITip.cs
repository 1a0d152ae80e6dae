/*
 * Wraps a native tip with an id, a revision, a settable read flag, a new flag, a page description,
 * strings chosen by StringType and images chosen by ImageType. SCIMessageManager.getTip creates
 * these from a tip id. Each method passes swigCPtr, and any enum as its int, to sclibPINVOKE.
 * Object results come back as new wrappers that own the native memory.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCITip : SCIObj {
  private HandleRef swigCPtr;

  internal SCITip(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCITip) {
  }

  internal SCITip(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITip_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCITip obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCITip() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// THUMBNAIL is 0 and BANNER is 1, and getImage sends them to the native side as these ints.
  /// </summary>
  public enum ImageType {
    IMAGE_TYPE_THUMBNAIL,
    IMAGE_TYPE_BANNER
  }

  /// <summary>
  /// TITLE is 0, BANNER_TITLE 1, DESCRIPTION 2, HEADER 3; getPresentationString sends these ints,
  /// so the order must match the native side.
  /// </summary>
  public enum StringType {
    STRING_TYPE_TITLE,
    STRING_TYPE_BANNER_TITLE,
    STRING_TYPE_DESCRIPTION,
    STRING_TYPE_HEADER
  }

  public virtual uint getId() {
    uint ret = sclibPINVOKE.SCITip_getId(swigCPtr);
    return ret;
  }

  public virtual uint getRevision() {
    uint ret = sclibPINVOKE.SCITip_getRevision(swigCPtr);
    return ret;
  }

  public virtual bool getRead() {
    bool ret = sclibPINVOKE.SCITip_getRead(swigCPtr);
    return ret;
  }

  public virtual void setRead(bool bIsRead) {
    sclibPINVOKE.SCITip_setRead(swigCPtr, bIsRead);
  }

  public virtual bool isNew() {
    bool ret = sclibPINVOKE.SCITip_isNew(swigCPtr);
    return ret;
  }

  public virtual SCIPresentationPageDescription getPresentationDescription() {
    IntPtr cPtr = sclibPINVOKE.SCITip_getPresentationDescription(swigCPtr);
    // A zero pointer yields null; otherwise each call returns a new owning
    // SCIPresentationPageDescription.
    SCIPresentationPageDescription ret = (cPtr == IntPtr.Zero) ? null : new SCIPresentationPageDescription(cPtr, true);
    return ret;
  }

  public virtual string getPresentationString(SCITip.StringType type) {
    string ret = sclibPINVOKE.SCITip_getPresentationString(swigCPtr, (int)type);
    return ret;
  }

  public virtual SCImageResource getImage(SCITip.ImageType type) {
    // There is no zero-pointer test, so an owning SCImageResource is built for any pointer
    // returned for the requested image type.
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCITip_getImage(swigCPtr, (int)type), true);
    return ret;
  }

}

}
