/*
 * Wraps a native enumerable whose one operation hands out a cursor. getEnumerator builds a new
 * SCIEnumerator that owns the returned native pointer, and returns null when the native side
 * returns a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIEnumerable : SCIObj {
  private HandleRef swigCPtr;

  internal SCIEnumerable(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIEnumerable)) {
  }

  internal SCIEnumerable(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIEnumerable_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIEnumerable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIEnumerable() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCIEnumerator getEnumerator() {
    IntPtr cPtr = sclibPINVOKE.SCIEnumerable_getEnumerator(swigCPtr);
    // The enumerator wrapper is created with ownership true, so releasing the native enumerator is
    // left to that wrapper.
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

}

}
