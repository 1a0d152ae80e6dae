/*
 * Adds validity checks on top of SCIStringInputBase. The parameterless isValid and the isValid
 * that takes a candidate string each call a different native overload through swigCPtr.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIStringInput : SCIStringInputBase {
  private HandleRef swigCPtr;

  internal SCIStringInput(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStringInput)) {
  }

  internal SCIStringInput(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStringInput_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIStringInput obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIStringInput() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isValid() {
    bool ret = sclibPINVOKE.SCIStringInput_isValid__SWIG_0(swigCPtr);
    return ret;
  }

  public virtual bool isValid(string sValue) {
    bool ret = sclibPINVOKE.SCIStringInput_isValid__SWIG_1(swigCPtr, sValue);
    // Only the overload that takes a string checks for a pending native exception and rethrows it.
    // The parameterless form returns the native result directly.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
