/*
 * Wraps a native action descriptor whose getAction takes no argument and returns a new
 * SCIActionContext, or null when the native call returns a zero pointer.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionNoArgDescriptor : SCIActionDescriptor {
  internal SCIActionNoArgDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionNoArgDescriptor)) {
  }

  /// <summary>
  /// The upcast pointer goes to SCIActionDescriptor, and swigCPtr keeps the pointer for calls made
  /// through this type.
  /// </summary>
  internal SCIActionNoArgDescriptor(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionNoArgDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionNoArgDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle;  } 
  ~SCIActionNoArgDescriptor() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private HandleRef swigCPtr;

  public virtual SCIActionContext getAction() {
    IntPtr cPtr = sclibPINVOKE.SCIActionNoArgDescriptor_getAction(swigCPtr);
    // A non-zero result is wrapped with ownership set, so the returned context is responsible for
    // that native object.
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    return ret;
  }

}

}
