/*
 * Wraps the native SCIAudibleManager object. It returns a service descriptor id, triggers update,
 * reports whether an activated device exists in the household and creates an add-account action.
 * Each call passes swigCPtr to the matching sclibPINVOKE entry point.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIAudibleManager : SCIObj {
  /// <summary>
  /// Holds the SCIAudibleManager-typed pointer; the base class was given the result of
  /// SCIAudibleManager_SWIGUpcast, which may be a different address.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIAudibleManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAudibleManager)) {
  }

  internal SCIAudibleManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAudibleManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAudibleManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIAudibleManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getServiceDescriptorID() {
    string ret = sclibPINVOKE.SCIAudibleManager_getServiceDescriptorID(swigCPtr);
    return ret;
  }

  public virtual void update() {
    sclibPINVOKE.SCIAudibleManager_update(swigCPtr);
  }

  public virtual bool isActivatedDeviceInHousehold() {
    bool ret = sclibPINVOKE.SCIAudibleManager_isActivatedDeviceInHousehold(swigCPtr);
    return ret;
  }

  public virtual SCIActionContext createAddAccountAction() {
    IntPtr cPtr = sclibPINVOKE.SCIAudibleManager_createAddAccountAction(swigCPtr);
    // A zero pointer gives null; otherwise the SCIActionContext is built with cMemoryOwn true, so
    // each call returns a new wrapper flagged as owning its pointer.
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    return ret;
  }

}

}
