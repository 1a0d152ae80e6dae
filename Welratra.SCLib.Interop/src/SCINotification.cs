/*
 * Wraps a native notification so managed code can read its id, revision, read and hidden flags,
 * presentation data and icon, with each call forwarding the stored handle to sclibPINVOKE. The two
 * constructors and the finalizer pass the upcast pointer, the ownership flag and
 * delete_SCINotification to the base class, which handles release.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;

  public class SCINotification : SCIObj {
    private HandleRef swigCPtr;

    internal SCINotification(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINotification)) {
    }

    /// <summary>
    /// The base receives the pointer converted by SCINotification_SWIGUpcast, while swigCPtr keeps
    /// the original pointer for the notification calls.
    /// </summary>
    internal SCINotification(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINotification_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCINotification obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCINotification() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    /// <summary>
    /// Values are sent to native code as int: TYPE_TITLE is 0 and TYPE_DESCRIPTION is 1.
    /// </summary>
    public enum PresentationType {
      TYPE_TITLE,
      TYPE_DESCRIPTION
    }

    public virtual uint getId() {
      uint ret = sclibPINVOKE.SCINotification_getId(swigCPtr);
      return ret;
    }

    public virtual uint getRevision() {
      uint ret = sclibPINVOKE.SCINotification_getRevision(swigCPtr);
      return ret;
    }

    public virtual bool getRead() {
      bool ret = sclibPINVOKE.SCINotification_getRead(swigCPtr);
      return ret;
    }

    public virtual void setRead(bool bIsRead) {
      sclibPINVOKE.SCINotification_setRead(swigCPtr, bIsRead);
    }

    public virtual bool getHidden() {
      bool ret = sclibPINVOKE.SCINotification_getHidden(swigCPtr);
      return ret;
    }

    public virtual void setHidden(bool bIsHidden) {
      sclibPINVOKE.SCINotification_setHidden(swigCPtr, bIsHidden);
    }

    public virtual SCIPresentationPageDescription getPresentationDescription() {
      IntPtr cPtr = sclibPINVOKE.SCINotification_getPresentationDescription(swigCPtr);
      // A zero pointer gives null; otherwise the returned wrapper owns the native page
      // description.
      SCIPresentationPageDescription ret = (cPtr == IntPtr.Zero) ? null : new SCIPresentationPageDescription(cPtr, true);
      return ret;
    }

    public virtual string getPresentationString(PresentationType type) {
      string ret = sclibPINVOKE.SCINotification_getPresentationString(swigCPtr, (int)type);
      return ret;
    }

    public virtual SCImageResource getIcon() {
      // Unlike the pointer getters, this never returns null, because it always wraps the native
      // result in a new SCImageResource that owns it.
      SCImageResource ret = new SCImageResource(sclibPINVOKE.SCINotification_getIcon(swigCPtr), true);
      return ret;
    }

  }

}
