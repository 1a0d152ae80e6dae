/*
 * Wraps a native device's line-out settings. Two factories build ops that read whether a fixed
 * output level is supported and whether it is currently fixed, and a third builds an op that sets
 * the fixed state from bFixed. Each forwards the stored handle to sclibPINVOKE, wraps a non-zero
 * result with ownership, and returns null for zero.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIDeviceLineOut : SCIObj {
  private HandleRef swigCPtr;

  internal SCIDeviceLineOut(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIDeviceLineOut) {
  }
  /// <summary>
  /// The base gets the upcast pointer and swigCPtr keeps cPtr for this class's own calls.
  /// </summary>
  internal SCIDeviceLineOut(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDeviceLineOut_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so no exception is raised here.
  /// </summary>
  internal static new HandleRef getCPtr(SCIDeviceLineOut obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }


  ~SCIDeviceLineOut() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCIOpRenderingControlGetSupportsOutputFixed createGetSupportsLineOutFixed() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineOut_createGetSupportsLineOutFixed(swigCPtr);
    SCIOpRenderingControlGetSupportsOutputFixed ret = (cPtr == IntPtr.Zero) ? null : new SCIOpRenderingControlGetSupportsOutputFixed(cPtr, true);
    return ret;
  }

  public virtual SCIOpRenderingControlGetOutputFixed createGetLineOutFixed() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineOut_createGetLineOutFixed(swigCPtr);
    SCIOpRenderingControlGetOutputFixed ret = (cPtr == IntPtr.Zero) ? null : new SCIOpRenderingControlGetOutputFixed(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The set op is a plain SCIOp, while both readers above return typed op wrappers.
  /// </summary>
  public virtual SCIOp createSetLineOutLevelOp(bool bFixed) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineOut_createSetLineOutLevelOp(swigCPtr, bFixed);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }
}

}
