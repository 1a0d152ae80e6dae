/*
 * Wraps a native messaging service object and exposes only the pointer plumbing shared by these
 * wrappers. It keeps its own native pointer next to the upcast one held by the base class, and it
 * has no service calls of its own.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCISimpleMessagingService : SCIObj {
  private HandleRef swigCPtr;

  internal SCISimpleMessagingService(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISimpleMessagingService)) {
  }

  internal SCISimpleMessagingService(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) 
      : base(sclibPINVOKE.SCISimpleMessagingService_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISimpleMessagingService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISimpleMessagingService() {
    // The finalizer only calls MarkObjectToBeFreed, which forwards to the base class, instead of
    // deleting the native object directly.
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

}

}
