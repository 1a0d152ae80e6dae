/*
 * Wraps a native action descriptor whose getAction takes a string argument. It returns a newly
 * owned SCIActionContext or null, and rethrows any error the native side recorded during the call.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionWithStringDescriptor : SCIActionDescriptor {
  internal SCIActionWithStringDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionWithStringDescriptor)) {
  }

  /// <summary>
  /// The upcast pointer goes to SCIActionDescriptor, and swigCPtr keeps the pointer for calls made
  /// through this type.
  /// </summary>
  internal SCIActionWithStringDescriptor(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionWithStringDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionWithStringDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle;  } 
  ~SCIActionWithStringDescriptor() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private HandleRef swigCPtr;

  public virtual SCIActionContext getAction(string sArg) {
    IntPtr cPtr = sclibPINVOKE.SCIActionWithStringDescriptor_getAction(swigCPtr, sArg);
    // A non-zero result is wrapped with ownership set; zero maps to null.
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    // Native errors are kept as pending and rethrown here as a managed exception once the call
    // returns.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
