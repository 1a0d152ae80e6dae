/*
 * Exposes the read-only parts of a native URL request (address, method, timeout, redirect rule and
 * headers); each getter goes straight to a sclibPINVOKE call on the held pointer, while the base
 * class handles ownership and release through the registered destructor.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

/// <summary>
/// Wraps a native URL request that a URL session provider carries out.
/// </summary>
public class SCIUrlRequest : SCIObj {
  private HandleRef swigCPtr;

  internal SCIUrlRequest(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIUrlRequest)) {
  }

  internal SCIUrlRequest(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIUrlRequest_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIUrlRequest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIUrlRequest() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getUrl() {
    return sclibPINVOKE.SCIUrlRequest_getUrl(swigCPtr);
  }

  public virtual SCIUrlRequest.RequestMethod getMethod() {
    // The native integer is cast without a check; 0 to 3 map to Get, Post, Put and Delete in
    // declaration order.
    return (SCIUrlRequest.RequestMethod)sclibPINVOKE.SCIUrlRequest_getMethod(swigCPtr);
  }

  /// <summary>
  /// The time allowed for the request, in milliseconds.
  /// </summary>
  public virtual uint getTimeout() {
    return sclibPINVOKE.SCIUrlRequest_getTimeout(swigCPtr);
  }

  public virtual bool allowRedirects() {
    return sclibPINVOKE.SCIUrlRequest_allowRedirects(swigCPtr);
  }

  public virtual SCIPropertyBag getHeaders() {
    // Each call builds a new owning wrapper around the returned pointer; a zero pointer becomes
    // null.
    IntPtr cPtr = sclibPINVOKE.SCIUrlRequest_getHeaders(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public enum RequestMethod {
    RequestMethod_Get,
    RequestMethod_Post,
    RequestMethod_Put,
    RequestMethod_Delete
  }

  /// <summary>
  /// Implicit values: Success is 0, Error 1, Timeout 2.
  /// </summary>
  public enum Result {
    Result_Success,
    Result_Error,
    Result_Timeout
  }

}

}
