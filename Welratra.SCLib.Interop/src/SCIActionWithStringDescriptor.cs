/*
 * Wraps a native descriptor that builds an SCIActionContext from a string argument. The string is
 * marshalled to native code, the result is wrapped, and then any exception the native layer
 * recorded is thrown before anything is returned.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionWithStringDescriptor : SCIActionDescriptor {
  private HandleRef swigCPtr;

  internal SCIActionWithStringDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionWithStringDescriptor)) {
  }

  internal SCIActionWithStringDescriptor(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionWithStringDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionWithStringDescriptor obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionWithStringDescriptor() {
    MarkObjectToBeFreed();
  }

  override protected void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  virtual public SCIActionContext getAction(string sArg) {
    IntPtr cPtr = sclibPINVOKE.SCIActionWithStringDescriptor_getAction(swigCPtr, sArg);
    // The result is wrapped before the exception check, so a wrapper created here is dropped when
    // the check throws and left to its finalizer.
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    // Checked only after the call returns; Retrieve supplies the exception, so a native failure
    // surfaces as a managed throw and not as a plain null.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
