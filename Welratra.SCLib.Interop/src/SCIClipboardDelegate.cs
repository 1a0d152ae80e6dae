/*
 * Wraps a native clipboard delegate. Setting data passes a managed string to the native object and
 * reports a pending native error as an exception, while getting data returns the native string
 * directly.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIClipboardDelegate : Welratra.SCLib.Interop.SCIObj {
  private HandleRef swigCPtr;

  internal SCIClipboardDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIClipboardDelegate)) {
  }

  internal SCIClipboardDelegate(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIClipboardDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIClipboardDelegate obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer. Otherwise the
    // stored HandleRef also keeps the wrapper reachable for the duration of the call.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIClipboardDelegate () {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void setClipboardData(string data) {
    sclibPINVOKE.SCIClipboardDelegate_setClipboardData(swigCPtr, data);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike setClipboardData, no pending-error check follows this call.
  /// </summary>
  public virtual string getClipboardData() {
    return sclibPINVOKE.SCIClipboardDelegate_getClipboardData(swigCPtr);
  }

}

}
