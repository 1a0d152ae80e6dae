/*
 * Wraps a native data source and reports whether it is fetching data. The flag is read from the
 * native object on each call, so two calls can return different values.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;



public class SCILatentLoadingDataSource : SCIObj {
  private HandleRef swigCPtr;

  internal SCILatentLoadingDataSource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCILatentLoadingDataSource)) {
  }

  internal SCILatentLoadingDataSource(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILatentLoadingDataSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILatentLoadingDataSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	return swigCPtr.Handle;
  }

  ~SCILatentLoadingDataSource() {
    // The finalizer frees nothing itself; it calls MarkObjectToBeFreed, whose override here only
    // forwards to the base class.
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isFetchingData() {
    bool ret = sclibPINVOKE.SCILatentLoadingDataSource_isFetchingData(swigCPtr);
    return ret;
  }
}

}
