/*
 * Wraps a native input object and reads its interface ID and ID strings through sclibPINVOKE calls
 * on swigCPtr, leaving native release to the SCIObj base and the delete_SCIInput delegate.
 */
#pragma warning disable 1591

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIInput : SCIObj {
  private HandleRef swigCPtr;

  internal SCIInput(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIInput)) {
  }
  internal SCIInput(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInput_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInput obj) {
    // A null wrapper yields a zero handle, which reaches native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  ~SCIInput() {
    // The finalizer passes release to MarkObjectToBeFreed, which here leaves it all to the base.
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getInterfaceID() {
    string ret = sclibPINVOKE.SCIInput_getInterfaceID(swigCPtr);
    return ret;
  }

  public virtual string getID() {
    string ret = sclibPINVOKE.SCIInput_getID(swigCPtr);
    return ret;
  }
}

}
