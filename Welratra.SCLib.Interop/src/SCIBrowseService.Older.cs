/*
 * Holds a native browse-service pointer in a managed wrapper with no calls of its own beyond
 * handing the pointer back through getCPtr and getNativeCPtr. Freeing is left to the base SCIObj
 * through the destructor delegate.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIBrowseService : SCIObj {
  private HandleRef swigCPtr;

  internal SCIBrowseService(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBrowseService)) {
  }

  internal SCIBrowseService(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBrowseService_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer instead of
  /// throwing.
  /// </summary>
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
