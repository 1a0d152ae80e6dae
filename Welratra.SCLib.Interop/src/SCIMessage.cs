/*
 * Wraps a native message object so managed code can read its id, revision, read and hidden flags,
 * presentation texts, page description and icon. Each method passes the native pointer held in
 * swigCPtr to a matching sclibPINVOKE function and converts the result. Object results come back
 * as new wrappers that own the native memory. Lifetime is handled by SCIObj: the constructors give
 * it the upcast pointer, an ownership flag and a destructor delegate, and the finalizer only marks
 * the object to be freed.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIMessage : SCIObj {
  /// <summary>
  /// Holds the native pointer as this type, bound in a HandleRef to this wrapper so the wrapper
  /// stays reachable until each native call returns; the base keeps the upcast pointer instead.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIMessage(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIMessage) {
  }

  /// <summary>
  /// The base receives the pointer converted by the upcast call, while swigCPtr keeps the original,
  /// so getNativeCPtr and the calls below use this type's pointer.
  /// </summary>
  internal SCIMessage(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMessage_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMessage obj) {
    // A null wrapper maps to a HandleRef with IntPtr.Zero, so native functions taking this type
    // receive a zero pointer rather than a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIMessage() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public enum PresentationType {
    TYPE_TITLE,
    TYPE_DESCRIPTION
  }

  public virtual uint getId() {
    uint ret = sclibPINVOKE.SCIMessage_getId(swigCPtr);
    return ret;
  }

  public virtual uint getRevision() {
    uint ret = sclibPINVOKE.SCIMessage_getRevision(swigCPtr);
    return ret;
  }

  public virtual bool getRead() {
    bool ret = sclibPINVOKE.SCIMessage_getRead(swigCPtr);
    return ret;
  }

  public virtual void setRead(bool bIsRead) {
    sclibPINVOKE.SCIMessage_setRead(swigCPtr, bIsRead);
  }

  public virtual bool getHidden() {
    bool ret = sclibPINVOKE.SCIMessage_getHidden(swigCPtr);
    return ret;
  }

  public virtual void setHidden(bool bIsHidden) {
    sclibPINVOKE.SCIMessage_setHidden(swigCPtr, bIsHidden);
  }

  public virtual SCIPresentationPageDescription getPresentationDescription() {
    IntPtr cPtr = sclibPINVOKE.SCIMessage_getPresentationDescription(swigCPtr);
    // A zero pointer yields null; otherwise each call makes a fresh wrapper that owns the returned
    // native object (ownership flag true).
    SCIPresentationPageDescription ret = (cPtr == IntPtr.Zero) ? null : new SCIPresentationPageDescription(cPtr, true);
    return ret;
  }

  public virtual string getPresentationString(SCIMessage.PresentationType type) {
    // The enum is sent as its int value, so TYPE_TITLE is 0 and TYPE_DESCRIPTION is 1; reordering
    // the members changes what the native side receives.
    string ret = sclibPINVOKE.SCIMessage_getPresentationString(swigCPtr, (int)type);
    return ret;
  }

  public virtual SCImageResource getIcon() {
    // Unlike the object getter above, this does not test for a zero pointer, so a wrapper is built
    // for any returned pointer.
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCIMessage_getIcon(swigCPtr), true);
    return ret;
  }

}

}
