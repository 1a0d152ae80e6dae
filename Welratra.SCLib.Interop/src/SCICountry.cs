/*
 * Wraps a native country object, reading its name and code as strings from the native side on each
 * call without caching them.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCICountry : Welratra.SCLib.Interop.SCIObj {
  private HandleRef swigCPtr;

  internal SCICountry(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCICountry)) {
  }

  internal SCICountry(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCICountry_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCICountry obj) {
    // A null country gives a zero handle, so passing null where a native call takes a SCICountry
    // sends a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCICountry () {
    // The finalizer only defers to MarkObjectToBeFreed, which here just calls the base version.
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getName() {
    return sclibPINVOKE.SCICountry_getName(swigCPtr);
  }

  public virtual string getCode() {
    return sclibPINVOKE.SCICountry_getCode(swigCPtr);
  }

}

}
