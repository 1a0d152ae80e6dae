/*
 * Wraps a native zone group: its ID, its master device, lookup of one device by id, an enumerator
 * over its devices, and three status flags. Device and enumerator results are new wrappers that
 * own the returned native pointer, or null for a zero pointer. Only getDevice checks for a pending
 * native exception.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIZoneGroup : SCIObj {
  private HandleRef swigCPtr;

  internal SCIZoneGroup(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIZoneGroup)) {
  }

  internal SCIZoneGroup(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIZoneGroup_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIZoneGroup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIZoneGroup() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getID() {
    string ret = sclibPINVOKE.SCIZoneGroup_getID(swigCPtr);
    return ret;
  }

  public virtual SCIDevice getMasterDevice() {
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroup_getMasterDevice(swigCPtr);
    SCIDevice ret = (cPtr == IntPtr.Zero) ? null : new SCIDevice(cPtr, true);
    return ret;
  }

  public virtual SCIDevice getDevice(string id) {
    // The wrapper for a non-zero result is built before the pending-exception check. If native
    // code recorded an error, that wrapper is dropped and left to its finalizer while the
    // exception is thrown.
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroup_getDevice(swigCPtr, id);
    SCIDevice ret = (cPtr == IntPtr.Zero) ? null : new SCIDevice(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an SCIEnumerator rather than a managed collection, and each call yields a separate
  /// wrapper.
  /// </summary>
  public virtual SCIEnumerator getDevices() {
    IntPtr cPtr = sclibPINVOKE.SCIZoneGroup_getDevices(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual bool isCompatible() {
    bool ret = sclibPINVOKE.SCIZoneGroup_isCompatible(swigCPtr);
    return ret;
  }

  public virtual bool isCompatibleAndVisible() {
    bool ret = sclibPINVOKE.SCIZoneGroup_isCompatibleAndVisible(swigCPtr);
    return ret;
  }

  public virtual bool isUnbondedSUB() {
    bool ret = sclibPINVOKE.SCIZoneGroup_isUnbondedSUB(swigCPtr);
    return ret;
  }

}

}
