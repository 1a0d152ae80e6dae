/*
 * Wraps a native action descriptor whose getAction takes an integer ID and returns a newly owned
 * SCIActionContext, or null when the native side returns a zero pointer.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionOnAlarmDescriptor : SCIActionDescriptor {
  internal SCIActionOnAlarmDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionOnAlarmDescriptor)) {
  }

  /// <summary>
  /// The upcast pointer goes to SCIActionDescriptor, and swigCPtr keeps the pointer for calls made
  /// through this type.
  /// </summary>
  internal SCIActionOnAlarmDescriptor(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionOnAlarmDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionOnAlarmDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle;  } 
  ~SCIActionOnAlarmDescriptor() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private HandleRef swigCPtr;

  public virtual SCIActionContext getAction(int lID) {
    IntPtr cPtr = sclibPINVOKE.SCIActionOnAlarmDescriptor_getAction(swigCPtr, lID);
    // A non-zero result is wrapped with ownership set; zero maps to null, so callers must check
    // before use.
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    return ret;
  }

}

}
