/*
 * Wraps a native attach-private-queue operation so managed code can fetch the queue it attached.
 * The constructors pass the upcast pointer, the ownership flag and the native delete function to
 * the SCIOp base. This class keeps its own typed pointer for its calls into sclibPINVOKE.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIOpAttachPrivateQueue : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpAttachPrivateQueue(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpAttachPrivateQueue)) {
  }

  internal SCIOpAttachPrivateQueue(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpAttachPrivateQueue_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOpAttachPrivateQueue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpAttachPrivateQueue() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCIPlayQueue getAttachedPrivateQueue() {
    IntPtr cPtr = sclibPINVOKE.SCIOpAttachPrivateQueue_getAttachedPrivateQueue(swigCPtr);
    // A zero pointer means no queue and yields null. Any other pointer is wrapped with the
    // ownership flag set to true.
    return (cPtr == IntPtr.Zero) ? null : new SCIPlayQueue(cPtr, true);
  }

}

}
