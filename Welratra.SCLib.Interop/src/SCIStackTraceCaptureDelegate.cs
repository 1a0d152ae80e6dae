/*
 * Wraps a native callback that receives captured stack-trace text. Managed callers invoke
 * stackTraceCaptured, which hands the text to the native implementation. The subclass in
 * SCIStackTraceCaptureDelegateSwigBase lets a managed override take the native side's place.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCIStackTraceCaptureDelegate : SCIObj {
  private HandleRef swigCPtr;

  internal SCIStackTraceCaptureDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStackTraceCaptureDelegate)) {
  }

  internal SCIStackTraceCaptureDelegate(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) 
      : base(sclibPINVOKE.SCIStackTraceCaptureDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIStackTraceCaptureDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIStackTraceCaptureDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void stackTraceCaptured(string sStackTrace) {
    sclibPINVOKE.SCIStackTraceCaptureDelegate_stackTraceCaptured(swigCPtr, sStackTrace);
    // Because the call takes a string, any exception the native side left pending is rethrown here
    // after the call returns.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
