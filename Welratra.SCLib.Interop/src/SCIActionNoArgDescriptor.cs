/*
 * Wraps a native action descriptor whose getAction takes no argument and returns an
 * SCIActionContext. Because it derives from SCIActionDescriptor, the same wrapper can be passed
 * wherever that base is expected, for example to SCIActionFilter.acceptsAction.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionNoArgDescriptor : SCIActionDescriptor {
  private HandleRef swigCPtr;

  internal SCIActionNoArgDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionNoArgDescriptor)) {
  }

  /// <summary>
  /// Each level of the chain keeps its own HandleRef: the base receives the upcast pointer, and
  /// this class keeps cPtr unchanged.
  /// </summary>
  internal SCIActionNoArgDescriptor(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionNoArgDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionNoArgDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionNoArgDescriptor() {
    MarkObjectToBeFreed();
  }

  override protected void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  virtual public SCIActionContext getAction() {
    IntPtr cPtr = sclibPINVOKE.SCIActionNoArgDescriptor_getAction(swigCPtr);
    // A zero pointer yields null; otherwise the returned context is owned by the new wrapper.
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }
}
}
