/*
 * Wraps a native latent-loading data source as a managed object, keeping its raw pointer in a
 * handle and forwarding the fetching-status query to the native library.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCILatentLoadingDataSource : SCIObj {
  internal SCILatentLoadingDataSource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCILatentLoadingDataSource) {
  }

  /// <summary>
  /// The base receives the upcast pointer, while this class keeps the original pointer for its own
  /// native calls.
  /// </summary>
  internal SCILatentLoadingDataSource(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILatentLoadingDataSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILatentLoadingDataSource obj) {
    // A null object becomes a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  ~SCILatentLoadingDataSource() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isFetchingData() {
    // The status is read from the native object on each call and is not cached.
    bool ret = sclibPINVOKE.SCILatentLoadingDataSource_isFetchingData(swigCPtr);
    return ret;
  }

  private HandleRef swigCPtr;
}

}
