/*
 * Wraps a native descriptor that builds an SCIActionContext for a group named by a string. The
 * string is marshalled to native code and the result is wrapped. Any exception the native layer
 * recorded during the call is then thrown.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionOnGroupDescriptor : SCIActionDescriptor {
  private HandleRef swigCPtr;

  internal SCIActionOnGroupDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionOnGroupDescriptor)) {
  }

  internal SCIActionOnGroupDescriptor(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionOnGroupDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionOnGroupDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionOnGroupDescriptor() {
    MarkObjectToBeFreed();
  }

  override protected void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  virtual public SCIActionContext getAction(string sGroupID) {
    IntPtr cPtr = sclibPINVOKE.SCIActionOnGroupDescriptor_getAction(swigCPtr, sGroupID);
    // The result is wrapped before the check, so if an exception is pending the new wrapper is
    // dropped and its cleanup is left to its finalizer.
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    // Checked only after the native call returns; Retrieve supplies the exception to throw, so a
    // failure surfaces here and not through the return value.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
