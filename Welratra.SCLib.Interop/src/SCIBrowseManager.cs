/*
 * Wraps a native browse manager so managed code can pause and restart its polling; both calls only
 * forward this wrapper's handle to sclibPINVOKE. As in the other SCIObj wrappers, the base gets
 * the upcast pointer and the finalizer routes the object through MarkObjectToBeFreed.
 */
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIBrowseManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCIBrowseManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBrowseManager)) {}

  internal SCIBrowseManager(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBrowseManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBrowseManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBrowseManager() {
    MarkObjectToBeFreed();
  }

	protected override void MarkObjectToBeFreed() {
		base.MarkObjectToBeFreed();
	}

  public virtual void suspendPolling() {
    // Passing the HandleRef rather than the bare pointer keeps this wrapper from being collected
    // while the native call runs.
    sclibPINVOKE.SCIBrowseManager_suspendPolling(swigCPtr);
  }

  public virtual void resumePolling() {
    sclibPINVOKE.SCIBrowseManager_resumePolling(swigCPtr);
  }

}

}
