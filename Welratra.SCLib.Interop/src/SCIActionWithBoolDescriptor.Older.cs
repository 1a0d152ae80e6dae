/*
 * Wraps a native action descriptor whose getAction takes a boolean argument and returns a newly
 * owned SCIActionContext, or null when the native call yields a zero pointer.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionWithBoolDescriptor : SCIActionDescriptor {
  internal SCIActionWithBoolDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionWithBoolDescriptor)) {
  }

  /// <summary>
  /// The upcast pointer goes to SCIActionDescriptor, and swigCPtr keeps the pointer for calls made
  /// through this type.
  /// </summary>
  internal SCIActionWithBoolDescriptor(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionWithBoolDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionWithBoolDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle;  } 
  ~SCIActionWithBoolDescriptor() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private HandleRef swigCPtr;

  public virtual SCIActionContext getAction(bool bArg) {
    IntPtr cPtr = sclibPINVOKE.SCIActionWithBoolDescriptor_getAction(swigCPtr, bArg);
    // A non-zero result is wrapped with ownership set, so the returned context is responsible for
    // that native object.
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    return ret;
  }

}

}
