/*
 * Wraps a native URL connection, exposing its request, callback and serial number and letting
 * managed code set a result and a response. Getters that return objects wrap the returned pointer
 * in a new managed instance with ownership true. As a result, two calls give two distinct
 * wrappers.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIUrlConnection : SCIObj {
  private HandleRef swigCPtr;

  internal SCIUrlConnection(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIUrlConnection))
  {}


  internal SCIUrlConnection(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIUrlConnection_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
//  Interop methods

  internal static HandleRef getCPtr(SCIUrlConnection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
      return this.swigCPtr.Handle;
  }

  ~SCIUrlConnection() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
      base.MarkObjectToBeFreed();
  }

  
//  Interop methods

  virtual public SCIUrlRequest getRequest() {
    IntPtr cPtr = sclibPINVOKE.SCIUrlConnection_getRequest(swigCPtr);
    // A zero pointer from native code becomes null.
    return (cPtr == IntPtr.Zero) ? null : new SCIUrlRequest(cPtr, true);
  }

  virtual public SCIUrlSessionCallback getCallback() {
    IntPtr cPtr = sclibPINVOKE.SCIUrlConnection_getCallback(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIUrlSessionCallback(cPtr, true);
  }

  virtual public uint serialNum() {
    return sclibPINVOKE.SCIUrlConnection_serialNum(swigCPtr);
  }

  virtual public void setResult(SCIUrlRequest.Result connctionResult) {
    // The enum is sent as its int value, so the managed and native enumerations must keep the same
    // numbering.
    sclibPINVOKE.SCIUrlConnection_setResult(swigCPtr, (int)connctionResult);
  }

  virtual public void setResponse(SCIPropertyBag response) {
    // A null response is passed as a zero pointer through SCIPropertyBag.getCPtr.
    sclibPINVOKE.SCIUrlConnection_setResponse(swigCPtr, SCIPropertyBag.getCPtr(response));
  }

}

}
