/*
 * Wraps a native descriptor that builds an SCIActionContext from an integer argument. The value
 * goes unchanged to native code with the held pointer, and a non-zero result becomes a wrapper
 * that owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionWithIntDescriptor : SCIActionDescriptor {
  private HandleRef swigCPtr;

  internal SCIActionWithIntDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionWithIntDescriptor)) {
  }

  internal SCIActionWithIntDescriptor(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionWithIntDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionWithIntDescriptor obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionWithIntDescriptor() {
    MarkObjectToBeFreed();
  }

  override protected void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// lArg is a 32-bit int with no range check here, so negative values reach native code too.
  /// </summary>
  virtual public SCIActionContext getAction(int lArg) {
    IntPtr cPtr = sclibPINVOKE.SCIActionWithIntDescriptor_getAction(swigCPtr, lArg);
    // A zero pointer yields null; otherwise the context is owned by the new wrapper.
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }
}
}
