/*
 * Wraps a native permissions-request callback object. The constructor passes the upcast pointer
 * and the destructor delegate to the base class and keeps the unconverted pointer for this type's
 * own native calls. onPermissionsRequestComplete forwards its flag to the native object through
 * that pointer.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIAndroidPermissionsRequestCallback : SCIObj {
  private HandleRef swigCPtr;

  internal SCIAndroidPermissionsRequestCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAndroidPermissionsRequestCallback)) {
  }

  /// <summary>
  /// The base class receives the pointer returned by the upcast call, while swigCPtr keeps cPtr
  /// exactly as given.
  /// </summary>
  internal SCIAndroidPermissionsRequestCallback(IntPtr cPtr, bool cMemoryOwn,  Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAndroidPermissionsRequestCallback_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAndroidPermissionsRequestCallback obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIAndroidPermissionsRequestCallback() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void onPermissionsRequestComplete(bool permissionsGranted) {
    sclibPINVOKE.SCIAndroidPermissionsRequestCallback_onPermissionsRequestComplete(swigCPtr, permissionsGranted);
  }

}

}
