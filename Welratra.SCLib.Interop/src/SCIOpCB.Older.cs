/*
 * Wraps a native callback object whose _operationComplete takes a uint serial number and a ushort
 * result; calling it from managed code forwards both values to the native method. SCIOp._start
 * takes an instance of this type.
 */
namespace Welratra.SCLib.Interop {
using Welratra.SCLib.Interop.Utils;

using System;
using System.Runtime.InteropServices;

public class SCIOpCB : SCIObj {
  private HandleRef swigCPtr;

  internal SCIOpCB(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpCB) {
  }

  internal SCIOpCB(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpCB_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOpCB obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpCB() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void _operationComplete(uint lSerialNum, ushort res) {
    // Both arguments pass through unchanged; the ushort has the same type that SCIOp.getOpResult
    // returns.
    sclibPINVOKE.SCIOpCB__operationComplete(swigCPtr, lSerialNum, res);
  }

}

}
