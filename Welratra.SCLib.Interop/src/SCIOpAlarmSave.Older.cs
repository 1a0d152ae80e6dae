/*
 * Wraps a native alarm-save operation with one result getter, getAssignedID, which returns the
 * native int unchanged. Starting, cancelling and reading the result code come from SCIOp.
 */
namespace Welratra.SCLib.Interop {
using Welratra.SCLib.Interop.Utils;

using System;
using System.Runtime.InteropServices;

public class SCIOpAlarmSave : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpAlarmSave(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpAlarmSave) {
  }

  internal SCIOpAlarmSave(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpAlarmSave_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOpAlarmSave obj) {
    // A null argument yields a zero-pointer HandleRef, so a native call made with it receives a
    // null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpAlarmSave() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual int getAssignedID() {
    int ret = sclibPINVOKE.SCIOpAlarmSave_getAssignedID(swigCPtr);
    return ret;
  }

}

}
