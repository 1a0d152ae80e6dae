/*
 * Wraps a native operation object on top of SCIObj. It keeps its own handle to the native pointer
 * and hands an upcast pointer to the base class, which registers the destructor when this object
 * owns the memory. Start, cancel, running state, serial number, result code and result string each
 * forward to one native call.
 */
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIOp : SCIObj {
  private HandleRef swigCPtr;
  
  internal SCIOp(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOp)) {
  }

  /// <summary>
  /// The base class gets the upcast pointer, so its calls and destructor registration use that
  /// address, while this class keeps the original pointer.
  /// </summary>
  internal SCIOp(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOp_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(SCIOp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   
/*!
 * \brief Returns the swigCPtr object in this object.
 *
 * This method acts like a cast operator to IntPtr.
 * This is intentional to allow the wrapper to be
 * passed to native code correctly.
 *
 * \return The swigCPtr object referenced by this object.
 */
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
    // A null callback is passed to native code as a zero handle through getCPtr.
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

  public virtual void reportDurationOnCompletion(string sReportEventCategory, string sOperationContext) {
    sclibPINVOKE.SCIOp_reportDurationOnCompletion(swigCPtr, sReportEventCategory, sOperationContext);
    // A native error recorded during the call is thrown here as a managed exception.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
