/*
 * Wraps a native browse service as an SCIObj with no operations of its own: the constructor hands
 * the upcast pointer to the base and keeps the raw one in swigCPtr, getCPtr maps a null wrapper to
 * a zero handle, and the finalizer routes the object through MarkObjectToBeFreed.
 */
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIBrowseService : SCIObj {
  private HandleRef swigCPtr;

  internal SCIBrowseService(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBrowseService)) {}

  internal SCIBrowseService(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBrowseService_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBrowseService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBrowseService() {
    MarkObjectToBeFreed();
  }

	protected override void MarkObjectToBeFreed() {
		base.MarkObjectToBeFreed();
	}

}

}
