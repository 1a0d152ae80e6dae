/*
 * Wraps a native music-server delegate and forwards each virtual method to the native library
 * through its handle. openFileDescriptor and fillImageBytes check for an exception recorded during
 * the native call and rethrow it in managed code. The two streaming notifications make no such
 * check.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIMusicServerDelegate : SCIObj {
  private HandleRef swigCPtr;

  internal SCIMusicServerDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIMusicServerDelegate) {
  }

  internal SCIMusicServerDelegate(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMusicServerDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMusicServerDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  ~SCIMusicServerDelegate() {
    MarkObjectToBeFreed();
  }
  
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual int openFileDescriptor(string trackId) {
    int ret = sclibPINVOKE.SCIMusicServerDelegate_openFileDescriptor(swigCPtr, trackId);
    // Retrieve takes the exception recorded during the native call, and it is thrown before ret
    // can be returned.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void fillImageBytes(SCIData pData, string trackId) {
    // A null pData reaches native code as a zero pointer through SCIData.getCPtr.
    sclibPINVOKE.SCIMusicServerDelegate_fillImageBytes(swigCPtr, SCIData.getCPtr(pData), trackId);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onBeginStreaming() {
    sclibPINVOKE.SCIMusicServerDelegate_onBeginStreaming(swigCPtr);
  }

  public virtual void onEndStreaming() {
    sclibPINVOKE.SCIMusicServerDelegate_onEndStreaming(swigCPtr);
  }

  public virtual SCIMusicServerBrowseDelegate getMusicServerBrowseDelegate() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServerDelegate_getMusicServerBrowseDelegate(swigCPtr);
    // A zero pointer becomes null. Otherwise the new wrapper is created with cMemoryOwn true,
    // marking it as owner of the returned native object.
    return (cPtr == IntPtr.Zero) ? null : new SCIMusicServerBrowseDelegate(cPtr, true);
  }

}

}
