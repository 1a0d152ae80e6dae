/*
 * Wraps a native action descriptor whose getAction takes an integer argument and returns a newly
 * owned SCIActionContext, or null when the native call yields a zero pointer.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionWithIntDescriptor : SCIActionDescriptor {
  internal SCIActionWithIntDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionWithIntDescriptor)) {
  }

  /// <summary>
  /// The upcast pointer goes to SCIActionDescriptor, and swigCPtr keeps the pointer for calls made
  /// through this type.
  /// </summary>
  internal SCIActionWithIntDescriptor(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionWithIntDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionWithIntDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle;  } 
  ~SCIActionWithIntDescriptor() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private HandleRef swigCPtr;

  public virtual SCIActionContext getAction(int lArg) {
    IntPtr cPtr = sclibPINVOKE.SCIActionWithIntDescriptor_getAction(swigCPtr, lArg);
    // A non-zero result is wrapped with ownership set, so the returned context is responsible for
    // that native object.
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    return ret;
  }

}

}
