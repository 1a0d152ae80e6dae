/*
 * Wraps a native integer array as a managed object, and each method forwards to a native entry
 * point through swigCPtr, with indices and sizes passed as unsigned values. The constructors give
 * the base class the pointer converted to its base type, while swigCPtr keeps this type's pointer
 * for the array calls. The finalizer hands release of the native object to the base class.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;




public class SCIIntArray : SCIObj {
  private HandleRef swigCPtr;

  internal SCIIntArray(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIIntArray)) {
  }

  internal SCIIntArray(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIIntArray_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIIntArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	return swigCPtr.Handle;
  }

  ~SCIIntArray() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual uint size() {
    uint ret = sclibPINVOKE.SCIIntArray_size(swigCPtr);
    return ret;
  }

  public virtual int getAt(uint ix) {
    int ret = sclibPINVOKE.SCIIntArray_getAt(swigCPtr, ix);
    return ret;
  }

  public virtual void append(int value) {
    sclibPINVOKE.SCIIntArray_append(swigCPtr, value);
  }

  public virtual void clear() {
    sclibPINVOKE.SCIIntArray_clear(swigCPtr);
  }

  public virtual void remove(uint ix) {
    sclibPINVOKE.SCIIntArray_remove(swigCPtr, ix);
  }
}

}
