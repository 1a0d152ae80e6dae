/*
 * Managed wrapper over a native cached household. It exposes the household id, a device count and
 * indexed access to each device as an SCIPropertyBag, all read through sclibPINVOKE with the
 * stored HandleRef. Lifetime follows the same SCIObj pattern as the other wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCICachedHousehold : SCIObj {
  private HandleRef swigCPtr;

  internal SCICachedHousehold(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCICachedHousehold)) {
  }

  internal SCICachedHousehold(IntPtr cPtr, bool cMemoryOwn, SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCICachedHousehold_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // The upcast pointer goes to the base, and this one serves the household entry points.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCICachedHousehold obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCICachedHousehold() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getHouseholdId() {
    string ret = sclibPINVOKE.SCICachedHousehold_getHouseholdId(swigCPtr);
    return ret;
  }

  public virtual SCIPropertyBag getDeviceAt(uint ix) {
    // The index is passed to native code unchecked. A zero pointer comes back as null. Any other
    // pointer becomes a new SCIPropertyBag that owns the native object, since cMemoryOwn is true.
    IntPtr cPtr = sclibPINVOKE.SCICachedHousehold_getDeviceAt(swigCPtr, ix);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual uint getNumDevices() {
    // The count is read from native code on every call; it is not cached in the wrapper.
    uint ret = sclibPINVOKE.SCICachedHousehold_getNumDevices(swigCPtr);
    return ret;
  }

}

}
