/*
 * Wraps a native action descriptor and exposes read-only accessors for its interface and action
 * IDs, label, description, category, image resource, and enabled and unavailable flags. Each
 * accessor forwards the stored pointer to one sclibPINVOKE call.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCIActionDescriptor : SCIObj {
  private HandleRef swigCPtr;

  internal SCIActionDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionDescriptor)) {
  }

  internal SCIActionDescriptor(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionDescriptor obj) {
    // A null descriptor becomes a zero handle. Otherwise the stored HandleRef is returned, and its
    // reference to this wrapper keeps it from being collected during the native call.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionDescriptor() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getInterfaceID() {
    return sclibPINVOKE.SCIActionDescriptor_getInterfaceID(swigCPtr);
  }

  public virtual string getActionID() {
    return sclibPINVOKE.SCIActionDescriptor_getActionID(swigCPtr);
  }

  public virtual string getLabel() {
    return sclibPINVOKE.SCIActionDescriptor_getLabel(swigCPtr);
  }

  public virtual string getDescription() {
    return sclibPINVOKE.SCIActionDescriptor_getDescription(swigCPtr);
  }

  public virtual SCImageResource getImageResource() {
    // Unlike getPropertyBag on the context, there is no zero check here: the returned pointer is
    // always wrapped, with cMemoryOwn set to true.
    return new SCImageResource(sclibPINVOKE.SCIActionDescriptor_getImageResource(swigCPtr), true);
  }

  public virtual string getCategory() {
    return sclibPINVOKE.SCIActionDescriptor_getCategory(swigCPtr);
  }

  public virtual bool isEnabled() {
    return sclibPINVOKE.SCIActionDescriptor_isEnabled(swigCPtr);
  }

  public virtual bool isUnavailable() {
    return sclibPINVOKE.SCIActionDescriptor_isUnavailable(swigCPtr);
  }

}

}
