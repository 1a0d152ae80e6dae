/*
 * Wraps a native tooltip object whose only operation is fetching its text, using the same
 * pointer-holding, upcast and finalizer scheme as the other wrappers in this namespace.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCITooltip : SCIObj {
  private HandleRef swigCPtr;

  internal SCITooltip(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCITooltip)) {
  }

  internal SCITooltip(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITooltip_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCITooltip obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCITooltip() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Nothing is cached, so each call crosses into native code again and returns whatever string it
  /// yields.
  /// </summary>
  public virtual string getTooltip() {
    string ret = sclibPINVOKE.SCITooltip_getTooltip(swigCPtr);
    return ret;
  }

}

}
