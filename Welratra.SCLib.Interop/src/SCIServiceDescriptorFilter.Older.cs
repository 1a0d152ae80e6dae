/*
 * Wraps a native filter that answers whether a given SCIServiceDescriptor is accepted, doing for
 * descriptors what SCIServiceAccountFilter does for accounts.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIServiceDescriptorFilter : SCIObj {
  private HandleRef swigCPtr;

  internal SCIServiceDescriptorFilter(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIServiceDescriptorFilter) {
  }

  internal SCIServiceDescriptorFilter(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceDescriptorFilter_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // The stored pointer is the one passed in, not the upcast one given to SCIObj.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIServiceDescriptorFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIServiceDescriptorFilter() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool acceptsServiceDescriptor(SCIServiceDescriptor pServiceDescriptor) {
    // The descriptor goes through SCIServiceDescriptor.getCPtr, so null is passed as a zero
    // pointer. The HandleRef keeps the descriptor wrapper alive until the native call returns.
    bool ret = sclibPINVOKE.SCIServiceDescriptorFilter_acceptsServiceDescriptor(swigCPtr, SCIServiceDescriptor.getCPtr(pServiceDescriptor));
    return ret;
  }

}

}
