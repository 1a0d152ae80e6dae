/*
 * Wraps a native browse data source and exposes a setter and a getter for a recommended number of
 * presentation items. Both calls go straight to native code through the held pointer, so the value
 * is kept in the native object and not in this wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIAggregateBrowseDataSource : SCIObj {
  private HandleRef swigCPtr;

  internal SCIAggregateBrowseDataSource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAggregateBrowseDataSource)) {
  }

  internal SCIAggregateBrowseDataSource(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAggregateBrowseDataSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAggregateBrowseDataSource obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIAggregateBrowseDataSource() {
    MarkObjectToBeFreed();
  }

  override protected void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// num is unsigned, so negative counts cannot be passed; no bound is checked here, and zero is
  /// passed through as is.
  /// </summary>
  virtual public void setNumRecommendedPresentationItems(uint num) {
    sclibPINVOKE.SCIAggregateBrowseDataSource_setNumRecommendedPresentationItems(swigCPtr, num);
  }

  virtual public uint getNumRecommendedPresentationItems() {
    // Nothing is cached, so each call asks the native object for the current value.
    return sclibPINVOKE.SCIAggregateBrowseDataSource_getNumRecommendedPresentationItems(swigCPtr);
  }
}
}
