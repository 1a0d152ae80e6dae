/*
 * Wraps a native object that can be committed, forwarding commit and the committed-state query
 * straight to it.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCICommittable : Welratra.SCLib.Interop.SCIObj {
  private HandleRef swigCPtr;

  internal SCICommittable(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCICommittable)) {
  }

  /// <summary>
  /// The base receives the pointer converted to its own type, while the raw pointer is kept in
  /// swigCPtr and used by this class's own calls.
  /// </summary>
  internal SCICommittable(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCICommittable_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCICommittable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCICommittable() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void commit() {
    // No pending-error check follows, so errors from the native commit are not rethrown here.
    sclibPINVOKE.SCICommittable_commit(swigCPtr);
  }

  public virtual bool isCommitted() {
    return sclibPINVOKE.SCICommittable_isCommitted(swigCPtr);
  }

}

}
