/*
 * Wraps a native alarm-save operation whose only result is an assigned ID, read as a signed int
 * from the native object on each call; construction, pointer lookup and finalization follow the
 * same pattern as the other operation wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpAlarmSave : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpAlarmSave(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpAlarmSave)) {
  }

  internal SCIOpAlarmSave(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpAlarmSave_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static new HandleRef getCPtr(SCIOpAlarmSave obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpAlarmSave() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Returned as a signed int straight from native code, with no range check, so negative values
  /// pass through.
  /// </summary>
  public virtual int getAssignedID() {
    int ret = sclibPINVOKE.SCIOpAlarmSave_getAssignedID(swigCPtr);
    return ret;
  }
}
}
