/*
 * Wraps a native operation callback object, derived from SCIObj rather than SCIOp. Its one method
 * forwards an operation-complete notice, a serial number and a result code, to the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpCB : SCIObj {
  private HandleRef swigCPtr;

  internal SCIOpCB(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpCB)) {
  }

  internal SCIOpCB(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpCB_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static new HandleRef getCPtr(SCIOpCB obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpCB() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The serial number and result code go to native code unchanged; SCIOpCBSwigBase is the subclass
  /// that lets native code call back into managed overrides of this method.
  /// </summary>
  public virtual void _operationComplete(uint lSerialNum, ushort res) {
    sclibPINVOKE.SCIOpCB__operationComplete(swigCPtr, lSerialNum, res);
  }
}

}
