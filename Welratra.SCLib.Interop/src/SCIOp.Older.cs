/*
 * Wraps a native operation that is started with a callback object through _start. The remaining
 * methods cancel it or query its running flag, serial number and result through the stored native
 * pointer. The constructor chain keeps the original pointer here and passes an upcast pointer to
 * SCIObj.
 */
namespace Welratra.SCLib.Interop {
using Welratra.SCLib.Interop.Utils;

using System;
using System.Runtime.InteropServices;

public class SCIOp : SCIObj {
  private HandleRef swigCPtr;

  internal SCIOp(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOp) {
  }

  internal SCIOp(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOp_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOp() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual uint _start(SCIOpCB pCB) {
    // A null pCB is sent as a zero pointer through SCIOpCB.getCPtr. The uint result is returned
    // exactly as the native side gives it.
    uint ret = sclibPINVOKE.SCIOp__start(swigCPtr, SCIOpCB.getCPtr(pCB));
    return ret;
  }

  public virtual void _cancel() {
    sclibPINVOKE.SCIOp__cancel(swigCPtr);
  }

  public virtual bool isRunning() {
    bool ret = sclibPINVOKE.SCIOp_isRunning(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The serial number and the ushort from getOpResult have the same types as the two parameters of
  /// SCIOpCB._operationComplete.
  /// </summary>
  public virtual uint serialNumber() {
    uint ret = sclibPINVOKE.SCIOp_serialNumber(swigCPtr);
    return ret;
  }

  public virtual ushort getOpResult() {
    ushort ret = sclibPINVOKE.SCIOp_getOpResult(swigCPtr);
    return ret;
  }

  public virtual string getResultString() {
    string ret = sclibPINVOKE.SCIOp_getResultString(swigCPtr);
    return ret;
  }

}

}
