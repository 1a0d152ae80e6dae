/*
 * Wraps a native line-out device object and hands out operation objects that check support for,
 * read and set its volume mode and fixed-level setting. Every factory forwards the held pointer to
 * a native call and wraps a non-zero result in a managed op marked as owning its native memory. A
 * zero result is returned as null, so callers must check before running the op. Unlike the line-in
 * wrapper, none of these methods check for a pending native exception.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIDeviceLineOut : SCIObj {
  private HandleRef swigCPtr;

  internal SCIDeviceLineOut(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIDeviceLineOut) {}
  
  /// <summary>
  /// The upcast pointer goes to the base and the unconverted one is kept here for this class's own
  /// calls.
  /// </summary>
  internal SCIDeviceLineOut(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDeviceLineOut_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDeviceLineOut obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIDeviceLineOut() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed(){
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Returns the same op type as createGetSupportsLineOutFixed, though it comes from a different
  /// native call.
  /// </summary>
  public virtual SCIOpRenderingControlGetSupportsOutputFixed createGetSupportsLineOutVolumeModes() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineOut_createGetSupportsLineOutVolumeModes(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOpRenderingControlGetSupportsOutputFixed(cPtr, true);
  }

  public virtual SCIOpDeviceGet createGetLineOutVolumeMode() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineOut_createGetLineOutVolumeMode(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOpDeviceGet(cPtr, true);
  }

  /// <summary>
  /// lSelected is forwarded as is, with no range check on the managed side.
  /// </summary>
  public virtual SCIOpDevicePost createSetLineOutVolumeMode(int lSelected) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineOut_createSetLineOutVolumeMode(swigCPtr, lSelected);
    return (cPtr == IntPtr.Zero) ? null : new SCIOpDevicePost(cPtr, true);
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

  public virtual SCIOp createSetLineOutLevelOp(bool bFixed) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineOut_createSetLineOutLevelOp(swigCPtr, bFixed);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

}

}
