/*
 * Wraps a native test object so managed code can trigger its test actions. Each public method
 * passes the stored native handle, plus the handles of any wrapped arguments, to a matching
 * sclibPINVOKE entry point.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCILibraryTests : SCIObj {
  private HandleRef swigCPtr;

  internal SCILibraryTests(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCILibraryTests) {
  }

  /// <summary>
  /// The base class receives the pointer converted by SCILibraryTests_SWIGUpcast, while swigCPtr
  /// keeps the unconverted pointer that this class's own native calls expect.
  /// </summary>
  internal SCILibraryTests(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILibraryTests_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILibraryTests obj) {
    // A null wrapper maps to a zero handle, so callers can pass a null native pointer rather than
    // hit a NullReferenceException on obj.swigCPtr.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCILibraryTests() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void testDisplayMessagePopupAction() {
    sclibPINVOKE.SCILibraryTests_testDisplayMessagePopupAction(swigCPtr);
  }

  public virtual void testTextInputAction() {
    sclibPINVOKE.SCILibraryTests_testTextInputAction(swigCPtr);
  }

  public virtual void testDisplayMenuPopupAction() {
    sclibPINVOKE.SCILibraryTests_testDisplayMenuPopupAction(swigCPtr);
  }

  public virtual void connectWebsocket(SCIPropertyBag connectionProperties, SCIWebsocketDelegate socket) {
    sclibPINVOKE.SCILibraryTests_connectWebsocket(swigCPtr, SCIPropertyBag.getCPtr(connectionProperties), SCIWebsocketDelegate.getCPtr(socket));
  }
}

}
