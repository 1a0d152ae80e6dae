/*
 * Forwards UI events to a native controller. onUIEvent passes the event's property bag and the
 * SCINewWizDelegate that should answer, each reduced to its native handle.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCINewWizController : SCIObj {
  private HandleRef swigCPtr;

  internal SCINewWizController(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINewWizController)) {
  }

  internal SCINewWizController(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINewWizController_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINewWizController obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  ~SCINewWizController() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void onUIEvent(SCIPropertyBag pData, SCINewWizDelegate pDelegate) {
    // getCPtr turns a null bag or null delegate into a zero handle, so a null argument reaches the
    // native call instead of failing here. The native side gets no reference that keeps the C#
    // objects alive.
    sclibPINVOKE.SCINewWizController_onUIEvent(swigCPtr, SCIPropertyBag.getCPtr(pData), SCINewWizDelegate.getCPtr(pDelegate));
  }

}

}
