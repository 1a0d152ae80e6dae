/*
 * Wraps a native template that builds a string from the values in a property bag.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIStringTemplate : SCIObj {
  private HandleRef swigCPtr;

  internal SCIStringTemplate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStringTemplate)) {
  }

  internal SCIStringTemplate(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStringTemplate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate)
  {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIStringTemplate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SCIStringTemplate() {
    MarkObjectToBeFreed();
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }


  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }


  public virtual string buildString(SCIPropertyBag pBag, out int lResult) {
    // A null bag is passed as a zero pointer. lResult receives whatever status the native call
    // writes, and the string is returned alongside it, so callers should inspect both.
    string ret = sclibPINVOKE.SCIStringTemplate_buildString(swigCPtr, SCIPropertyBag.getCPtr(pBag), out lResult);
    return ret;
  }

}

}
