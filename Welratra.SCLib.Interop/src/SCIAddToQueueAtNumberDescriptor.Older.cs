/*
 * Wraps a native action descriptor whose getAction takes a group ID string and an unsigned index.
 * It returns a newly owned SCIActionContext or null, and rethrows any error recorded natively
 * during the call.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIAddToQueueAtNumberDescriptor : SCIActionDescriptor {
  internal SCIAddToQueueAtNumberDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAddToQueueAtNumberDescriptor)) {
  }

  /// <summary>
  /// The upcast pointer goes to SCIActionDescriptor, and swigCPtr keeps the pointer for calls made
  /// through this type.
  /// </summary>
  internal SCIAddToQueueAtNumberDescriptor(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAddToQueueAtNumberDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAddToQueueAtNumberDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle;  } 
  ~SCIAddToQueueAtNumberDescriptor() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private HandleRef swigCPtr;

  /// <summary>
  /// ulIndex is unsigned, so negative values cannot be passed; the string is handed to native code
  /// with the call.
  /// </summary>
  public virtual SCIActionContext getAction(string sGroupID, uint ulIndex) {
    IntPtr cPtr = sclibPINVOKE.SCIAddToQueueAtNumberDescriptor_getAction(swigCPtr, sGroupID, ulIndex);
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    // A pending native error is rethrown after the result has been wrapped, so no value is
    // returned in that case.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
