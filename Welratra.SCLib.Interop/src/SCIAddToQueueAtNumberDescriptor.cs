/*
 * Wraps a native descriptor that builds an SCIActionContext from a group ID string and an unsigned
 * index. Both values are passed to native code with the held pointer, the result is wrapped, and
 * then any exception the native layer recorded is thrown.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIAddToQueueAtNumberDescriptor : SCIActionDescriptor {
  private HandleRef swigCPtr;

  internal SCIAddToQueueAtNumberDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAddToQueueAtNumberDescriptor)) {
  }

  internal SCIAddToQueueAtNumberDescriptor(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAddToQueueAtNumberDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAddToQueueAtNumberDescriptor obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIAddToQueueAtNumberDescriptor() {
    MarkObjectToBeFreed();
  }

  override protected void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// ulIndex is unsigned, so negative indexes cannot be passed; no upper bound is checked here.
  /// </summary>
  virtual public SCIActionContext getAction(string sGroupID, uint ulIndex) {
    IntPtr cPtr = sclibPINVOKE.SCIAddToQueueAtNumberDescriptor_getAction(swigCPtr, sGroupID, ulIndex);
    // The result is wrapped before the check, so a wrapper made here is dropped if the next line
    // throws and is left to its finalizer.
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    // Retrieve supplies the exception recorded during the call, so a failure raises here and not
    // through the return value.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
