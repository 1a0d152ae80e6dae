/*
 * Wraps a native lifecycle app provider whose single query forwards the integer, with this
 * wrapper's handle, through sclibPINVOKE and returns the native answer.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCILifecycleAppProvider : SCIObj {
  private HandleRef swigCPtr;

  internal SCILifecycleAppProvider(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCILifecycleAppProvider) {
  }

  /// <summary>
  /// The base gets the upcast pointer, while swigCPtr keeps this class's own pointer for its calls.
  /// </summary>
  internal SCILifecycleAppProvider(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILifecycleAppProvider_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILifecycleAppProvider obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCILifecycleAppProvider() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Virtual so that SCILifecycleAppProviderSwigBase subclasses can override it and have native
  /// callbacks reach the override.
  /// </summary>
  public virtual bool isAppWithSWGenInstalled(int swgen) {
    return sclibPINVOKE.SCILifecycleAppProvider_isAppWithSWGenInstalled(swigCPtr, swgen);
  }
}

}
