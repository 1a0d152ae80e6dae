/*
 * Wraps a native queue-attach operation and exposes its queue ID and owner context by direct
 * native calls. Ownership and the destructor go to the SCIOp base through the upcast pointer, and
 * the typed pointer stays here.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIOpQueueAttachQueue : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpQueueAttachQueue(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpQueueAttachQueue)) {
  }

  internal SCIOpQueueAttachQueue(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpQueueAttachQueue_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // HandleRef ties the pointer to this wrapper, which keeps the wrapper from being collected or
    // finalized while a native call that uses the handle is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOpQueueAttachQueue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpQueueAttachQueue() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual uint getQueueID() {
    return sclibPINVOKE.SCIOpQueueAttachQueue_getQueueID(swigCPtr);
  }

  public virtual string getQueueOwnerContext() {
    return sclibPINVOKE.SCIOpQueueAttachQueue_getQueueOwnerContext(swigCPtr);
  }

}

}
