/*
 * Wraps a native manager that looks up direct-control applications by string identifier and can be
 * shut down. A lookup wraps a non-zero native result in an owning application wrapper and returns
 * null for zero. Native exceptions left pending by the lookup are rethrown.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIDirectControlAppManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCIDirectControlAppManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIDirectControlAppManager) {}
  
  internal SCIDirectControlAppManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDirectControlAppManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDirectControlAppManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIDirectControlAppManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed(){
    base.MarkObjectToBeFreed();
  }

  public virtual SCIDirectControlApplication getDirectControlApp(string identifier) {
    IntPtr cPtr = sclibPINVOKE.SCIDirectControlAppManager_getDirectControlApp(swigCPtr, identifier);
    SCIDirectControlApplication ret = (cPtr == IntPtr.Zero) ? null : new SCIDirectControlApplication(cPtr, true);
    // Checked after wrapping, so a pending exception discards the wrapper just created and reaches
    // the caller instead of the result.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only forwards the call; the managed wrapper stays usable as an object afterwards.
  /// </summary>
  public virtual void shutdown() {
    sclibPINVOKE.SCIDirectControlAppManager_shutdown(swigCPtr);
  }

}

}
