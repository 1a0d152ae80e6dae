/*
 * Wraps a native list component of a presentation layout whose only operation returns its items as
 * an SCIEnumerator. The enumerator pointer is read through sclibPINVOKE using swigCPtr. Lifetime
 * follows the SCIObj pattern, with an ownership flag and a destructor delegate.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIPresentationLayoutListComponent : SCIObj {
  private HandleRef swigCPtr;

  internal SCIPresentationLayoutListComponent(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPresentationLayoutListComponent) {
  }

  internal SCIPresentationLayoutListComponent(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPresentationLayoutListComponent_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIPresentationLayoutListComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIPresentationLayoutListComponent() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCIEnumerator getItems() {
    IntPtr cPtr = sclibPINVOKE.SCIPresentationLayoutListComponent_getItems(swigCPtr);
    // A zero pointer means null; otherwise each call returns a new owning enumerator, so separate
    // callers each walk their own enumerator object.
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

}

}
