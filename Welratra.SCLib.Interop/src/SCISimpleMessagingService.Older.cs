/*
 * Wraps a native simple messaging service and holds only lifetime plumbing: its native pointer,
 * the upcast pointer given to SCIObj, the destructor delegate and the forwarding finalizer. No
 * service calls are exposed here.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop
{
  public class SCISimpleMessagingService : SCIObj {
    private HandleRef swigCPtr;

    /// <summary>
    /// delete_SCISimpleMessagingService becomes the destructor delegate for the base.
    /// </summary>
    internal SCISimpleMessagingService(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCISimpleMessagingService) {
    }

    internal SCISimpleMessagingService(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISimpleMessagingService_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCISimpleMessagingService obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCISimpleMessagingService() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
  }
}
