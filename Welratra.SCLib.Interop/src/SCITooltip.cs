/*
 * Wraps a native tooltip whose only operation is getTooltip, which fetches its text through a
 * P/Invoke call on swigCPtr.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCITooltip : SCIObj {
  private HandleRef swigCPtr;

  internal SCITooltip(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCITooltip)) {
  }

  /// <summary>
  /// swigCPtr keeps cPtr, while the base receives the upcast pointer.
  /// </summary>
  internal SCITooltip(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITooltip_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCITooltip obj) {
    // A null wrapper maps to a HandleRef over IntPtr.Zero.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCITooltip() {
  MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getTooltip() {
    string ret = sclibPINVOKE.SCITooltip_getTooltip(swigCPtr);
    return ret;
  }

}

}
